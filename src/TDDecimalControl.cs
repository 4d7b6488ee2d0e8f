/*
 * Edits a nullable decimal through a DevExpress TextEdit with a numeric mask, inside an
 * InputPanel, with an optional clear button. Value and EditValue both go through GetValue and
 * SetValue: reading parses the editor's text, and writing formats the number with EditMask and
 * raises the value-changed notification. The mandatory flag is shared between IsMandatory and
 * EditColor, so once the field is mandatory its colour can't be changed through EditColor. The
 * editor's key, click, change, invalid-value and validation events are forwarded to the base
 * panel, with validation forwarded only while m_EventsEnabled is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaNo.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Globalization;

namespace RaldaNo.Controls
{
    public class TDDecimalControl : InputPanel, IMandatory
    {
        /// <summary>
        /// Written only by IsMandatory; while true, the EditColor setter does nothing.
        /// </summary>
        bool m_IsMandatory;

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        public TDDecimalControl()
        {
            InitializeComponent();
            // The panel itself does not trigger validation; validation comes from the inner
            // editor's Validating and Validated handlers below.
            CausesValidation = false;
        }

        public System.Drawing.Color EditColor
        {
            get { return this.valueTextEdit.BackColor; }
            set
            {
                if (m_IsMandatory)
                    return;

                this.valueTextEdit.BackColor = value;
            }
        }
        public decimal Value
        {
            get
            {
                decimal? value = GetValue();
                // Empty or unparsable text reads as 0 here, so callers that must tell empty from
                // zero should use EditValue.
                return value ?? 0;
            }
            set
            {
                // SetValue always raises NotifyValueChanged after writing the text.
                SetValue(value);

            }

        }

        public Nullable<decimal> EditValue
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        Nullable<decimal> GetValue()
        {
            // Empty text is null without any parse attempt; text that none of the three cultures
            // accepts is also null.
            if (this.valueTextEdit.Text.Length <= 0)
                return null;


            // The cultures are tried in order and the first success wins. With a current culture
            // that uses a comma as decimal separator, "2,5" gives 2.5 on the first try; the
            // invariant attempt, which would read it as 25 because NumberStyles.Number allows
            // group separators, is never reached.
            Nullable<decimal> value = null;
            decimal temp;

            //while parsing if user edited data as localized then parse on normal.
            if (decimal.TryParse(this.valueTextEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out temp))
                value = temp;
            else if (decimal.TryParse(this.valueTextEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentUICulture, out temp))
                value = temp;
            else if (decimal.TryParse(this.valueTextEdit.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out temp))
                value = temp;

            return value;
        }

        void SetValue(Nullable<decimal> value)
        {
            // EditMask doubles as the .NET format string, so with a mask of "n2" and an en-US
            // current culture, 1234.5 is written as "1,234.50".
            this.valueTextEdit.Text = value != null ? value.Value.ToString(EditMask, CultureInfo.CurrentCulture) : string.Empty;
            NotifyValueChanged(this);
        }

        public string EditMask
        {
            get { return this.valueTextEdit.Properties.Mask.EditMask; }
            set { this.valueTextEdit.Properties.Mask.EditMask = value; }
        }

        public string Description
        {
            get { return this.Caption; }
        }

        #region IMandatory Members

        public bool IsMandatory
        {
            get { return m_IsMandatory; }
            set
            {
                this.m_IsMandatory = value;
                // Setting false resets the colour to NonMandatoryColor, discarding any colour set
                // earlier through EditColor.
                this.valueTextEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;

            }
        }
        public IEnumerable<Control> GetMandatoryControls()
        {
            // The inner editor is the only control reported as mandatory.
            yield return this.valueTextEdit;
        }
        [Browsable(false)]
        public bool IsEmpty
        {
            // Tests the editor's EditValue, not its text. Null and the empty string the designer
            // sets both count as empty.
            get { return string.IsNullOrEmpty(Convert.ToString(this.valueTextEdit.EditValue)); }
        }

        public bool IsValueRequired { get; set; }

        #endregion

        public bool ValidateOnEnterKey
        {
            get
            {
                return valueTextEdit.Properties.ValidateOnEnterKey;
            }

            set
            {
                valueTextEdit.Properties.ValidateOnEnterKey = value;
            }
        }
        /// <summary>
        /// The field defaults to false, as the designer hides the button, so it stays hidden until
        /// this property is set.
        /// </summary>
        bool  m_ShowClearButton=false;
        [DefaultValue(false)]
        public bool ShowClearButton 
        { 
            get
            { return m_ShowClearButton; }
            set
            {
                m_ShowClearButton = value;
                // Showing the button also lets the editor accept null input; hiding it turns null
                // input off, overriding the designer's True.
                clearValueSimpleButton.Visible= value;
                valueTextEdit.Properties.AllowNullInput = (value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);
            }
        }

        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);
            // The base call runs first; the clear button is enabled only when the panel is enabled
            // and not in view mode.
            this.clearValueSimpleButton.Enabled = (!viewMode) && (enabled);
        }

        private void valueTextEdit_KeyDown(object sender, KeyEventArgs e)
        {
            this.NotifyMyKeyDown(e);
        }

        private void valueTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(this);
        }

        private void valueTextEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            NotifyValueChanging(e);
        }

        private void valueTextEdit_InvalidValue(object sender, InvalidValueExceptionEventArgs e)
        {
            NotifyInvalidValue(sender, e);
        }

        private void valueTextEdit_Validating(object sender, CancelEventArgs e)
        {
            if (m_EventsEnabled)
                this.OnValidating(e);
        }

        private void valueTextEdit_Validated(object sender, EventArgs e)
        {
            if (m_EventsEnabled)
                this.OnValidated(e);
        }

        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            // The panel's own Click is raised before the text is cleared, then focus returns to
            // the editor.
            InvokeOnClick(this, e);
            TDDecimalControl_ClearControlEvent();
            valueTextEdit.Focus();
        }

        private void TDDecimalControl_ClearControlEvent()
        {
            // Also hooked to the base ClearControlEvent in InitializeComponent; afterwards
            // GetValue returns null.
            valueTextEdit.Text = string.Empty;
        }
        private void valueTextEdit_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }



        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDDecimalControl));
            this.valueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.components = new System.ComponentModel.Container();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupComboPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).BeginInit();
            this.groupComboPlusButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // valueTextEdit
            // 
            this.valueTextEdit.Dock = DockStyle.Fill;
            this.valueTextEdit.EditValue = "";
            this.valueTextEdit.Location = new System.Drawing.Point(0, 0);
            this.valueTextEdit.Name = "valueTextEdit";
            this.valueTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.valueTextEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.valueTextEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.valueTextEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valueTextEdit.Properties.EditFormat.FormatString = "f";
            this.valueTextEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.valueTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.valueTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.valueTextEdit.Size = new System.Drawing.Size(236, 20);
            this.valueTextEdit.TabIndex = 0;
            this.valueTextEdit.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.valueTextEdit_InvalidValue);
            this.valueTextEdit.EditValueChanged += new System.EventHandler(this.valueTextEdit_EditValueChanged);
            this.valueTextEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.valueTextEdit_EditValueChanging);
            this.valueTextEdit.Click += new EventHandler(valueTextEdit_Click);
            this.valueTextEdit.KeyDown += new KeyEventHandler(valueTextEdit_KeyDown);
            this.valueTextEdit.Validating += new CancelEventHandler(valueTextEdit_Validating);
            this.valueTextEdit.Validated += new EventHandler(valueTextEdit_Validated);
            // 
            // buttonImageList
            // 
            buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
            buttonImageList.Images.SetKeyName(0, "Clear.png");
            // 
            // groupComboPlusButtonPanel
            // 
            this.groupComboPlusButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupComboPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupComboPlusButtonPanel.Controls.Add(this.valueTextEdit);
            this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
            this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 12);
            this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
            this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(258, 20);
            this.groupComboPlusButtonPanel.TabIndex = 6;
            // 
            // clearValueSimpleButton
            // 
            this.clearValueSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            this.clearValueSimpleButton.ImageOptions.ImageList = buttonImageList;
            this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.clearValueSimpleButton.Location = new System.Drawing.Point(236, 0);
            this.clearValueSimpleButton.Name = "clearValueSimpleButton";
            this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
            this.clearValueSimpleButton.TabIndex = 1;
            this.clearValueSimpleButton.TabStop = false;
            this.clearValueSimpleButton.ToolTip = "Clear value";
            this.clearValueSimpleButton.Visible = false;
            this.clearValueSimpleButton.Click += new System.EventHandler(this.clearValueSimpleButton_Click);
            // 
            // TDDecimalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDDecimalControl";
            this.ClearControlEvent += new InputPanel.ClearControl(TDDecimalControl_ClearControlEvent);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.valueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).EndInit();
            this.groupComboPlusButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private TextEdit valueTextEdit;
        private System.Windows.Forms.ImageList buttonImageList;
        private PanelControl groupComboPlusButtonPanel;
        /// <summary>
        /// Hidden by the designer; made visible only through ShowClearButton.
        /// </summary>
        private SimpleButton clearValueSimpleButton;
    }
}
