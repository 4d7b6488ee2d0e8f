using System.ComponentModel;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    partial class TDDateControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.DateEdit dateEdit;
        private System.Windows.Forms.ImageList buttonImageList;
        private DevExpress.XtraEditors.PanelControl groupDateEditPlusButtonPanel;
        private DevExpress.XtraEditors.SimpleButton clearValueSimpleButton;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDDateControl));
            this.dateEdit = new DevExpress.XtraEditors.DateEdit();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupDateEditPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDateEditPlusButtonPanel)).BeginInit();
            this.groupDateEditPlusButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.groupDateEditPlusButtonPanel);
            this.valuePanel.Size = new System.Drawing.Size(222, 43);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // dateEdit
            // 
            this.dateEdit.Dock = DockStyle.Fill;
            this.dateEdit.EditValue = new System.DateTime(2004, 6, 10, 0, 0, 0, 0);
            this.dateEdit.Location = new System.Drawing.Point(0, 0);
            this.dateEdit.Name = "dateEdit";
            this.dateEdit.Properties.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.dateEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.Properties.EditFormat.FormatString = "dd/MM/yyyy";
            this.dateEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.dateEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.dateEdit.Properties.MinValue = new System.DateTime(1900, 1, 1, 23, 59, 0, 0);
            this.dateEdit.Properties.ValidateOnEnterKey = true;
            this.dateEdit.Size = new System.Drawing.Size(197, 20);
            this.dateEdit.TabIndex = 1;
            this.dateEdit.DisableCalendarDate += new DevExpress.XtraEditors.Calendar.DisableCalendarDateEventHandler(this.dateEdit_DisableCalendarDate);
            this.dateEdit.EditValueChanged += new System.EventHandler(this.dateEdit_EditValueChanged);
            this.dateEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dateEdit_EditValueChanging);
            this.dateEdit.Click += new System.EventHandler(this.dateEdit_Click);
            this.dateEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dateEdit_KeyDown);
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.buttonImageList.Images.SetKeyName(0, "Clear.png");
            // 
            // groupDateEditPlusButtonPanel
            // 
            this.groupDateEditPlusButtonPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groupDateEditPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupDateEditPlusButtonPanel.Controls.Add(this.dateEdit);
            this.groupDateEditPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
            this.groupDateEditPlusButtonPanel.Location = new System.Drawing.Point(0, 11);
            this.groupDateEditPlusButtonPanel.Name = "groupDateEditPlusButtonPanel";
            this.groupDateEditPlusButtonPanel.Size = new System.Drawing.Size(219, 20);
            this.groupDateEditPlusButtonPanel.TabIndex = 6;
            // 
            // clearValueSimpleButton
            // 
            this.clearValueSimpleButton.Dock = DockStyle.Right;
            this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
            this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.clearValueSimpleButton.Location = new System.Drawing.Point(197, 0);
            this.clearValueSimpleButton.Name = "clearValueSimpleButton";
            this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
            this.clearValueSimpleButton.TabIndex = 4;
            this.clearValueSimpleButton.ToolTip = "Clear value";
            this.clearValueSimpleButton.Click += new System.EventHandler(this.clearValueSimpleButton_Click);
            // 
            // TDDateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDDateControl";
            this.Size = new System.Drawing.Size(299, 43);
            this.ClearControlEvent += new InputPanel.ClearControl(this.TDDateControl_ClearControlEvent);
            this.Load += new System.EventHandler(this.TDDateControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupDateEditPlusButtonPanel)).EndInit();
            this.groupDateEditPlusButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
