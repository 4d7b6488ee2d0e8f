using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaNo.Controls;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;

namespace RaldaNo.Controls
{
    public partial class TDMemoEditControl : InputPanel, IMandatory
    {
        public event TDMemoEdit.OnCreateMenuDelegate OnCreateMenu;

        public TDMemoEditControl()
            : base()
        {
            InitializeComponent();

            // Routes the inner editor's menu creation through this control so subscribers to
            // OnCreateMenu can replace its context menu.
            dataValue.OnCreateMenu += new TDMemoEdit.OnCreateMenuDelegate(this.DataValue_OnCreateMenu);
        }

        public string TextValue
        {
            get
            {
                // Never returns null; an empty editor gives an empty string.
                return dataValue.Text.Length > 0 ? dataValue.Text : "";
            }
            set
            {
                // Null is stored as an empty string, so the getter never returns null.
                dataValue.Text = (null != value ? value : "");
            }
        }

        public string Value
        {
            get
            {
                return this.TextValue;
            }
            set
            {
                this.TextValue = value;
            }
        }
        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Unhooks the menu handler before the components are disposed, so the inner editor no
            // longer calls back into this control.
            OnDispose();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnDispose()
        {
            dataValue.OnCreateMenu -= new TDMemoEdit.OnCreateMenuDelegate(this.DataValue_OnCreateMenu);
        }

        private void TextInputPanel_ClearControlEvent()
        {
            dataValue.Text = "";
        }
        #endregion

        #region Value Custom Property

        public int MaxTextLength
        {
            get
            {
                return dataValue.Properties.MaxLength;
            }
            set
            {
                // Zero or negative values fall back to 255, so this setter never leaves the length
                // unlimited.
                dataValue.Properties.MaxLength = value > 0 ? value : 255;
            }
        }

        public TDRepositoryItemMemoEdit Properties
        {
            get { return dataValue.Properties; }
        }

        public int SelectionLength
        {
            get { return dataValue.SelectionLength; }
            set { dataValue.SelectionLength = value; }
        }
        #endregion Value Custom Property

        #region Value events and methodsad
        /// <summary>
        /// Gets or sets a value indicating whether text in the editor is converted to lowercase, uppercase, or if no action is taken.
        /// </summary>
        [Bindable(true)]
        [Category("Appearance")]
        [System.ComponentModel.DefaultValue(CharacterCasing.Normal)]
        [Description("Specifies the character casing.")]
        public CharacterCasing CharacterCasing
        {
            get
            {
                return dataValue.Properties.CharacterCasing;
            }

            set
            {
                dataValue.Properties.CharacterCasing = value;
            }
        }

        /// <summary>
        /// Gets and sets the Enabled property
        /// </summary>
        public bool Enabled
        {
            get
            {
                // Enabled maps to the inverse of ReadOnly, so a disabled control stays visible and
                // selectable; the designer keeps the read-only text black.
                return !dataValue.Properties.ReadOnly;
            }

            set
            {
                dataValue.Properties.ReadOnly = !value;
            }
        }

        #endregion

        #region IMandatory Members

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            get { return this.Caption; }
        }

        bool m_IsMandatory;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is mandatory.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is mandatory; otherwise, <c>false</c>.
        /// </value>
        public bool IsMandatory
        {
            get { return this.m_IsMandatory; }
            set
            {
                m_IsMandatory = value;
                // The back colour follows the mandatory flag, using the colours supplied by
                // InputPanel.
                dataValue.BackColor = value ? base.MandatoryColor : base.NonMandatoryColor;
            }
        }

        /// <summary>
        /// Gets the mandatory vcontrols.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<System.Windows.Forms.Control> GetMandatoryControls()
        {
            // Only the inner editor is reported, so the caption is never marked as mandatory.
            yield return dataValue;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is empty. Implementation should return true when the edit field contains: null, '' or spaces only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </value>
        [System.ComponentModel.Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Text made only of spaces also counts as empty, for example "   ".
                return (dataValue.EditValue == null) || (string.IsNullOrWhiteSpace(TextValue));
            }
        }

        bool m_IsValueRequired = false;

        /// <summary>
        /// Is valid value is mandatory to enter to textbox
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is valid value required; otherwise, <c>false</c>.
        /// </value>
        public bool IsValueRequired
        {
            get { return this.m_IsValueRequired; }
            set { this.m_IsValueRequired = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the selected text. <see cref="TDTextBox"/>
        /// </summary>
        /// <returns></returns>
        public string GetSelectedText()
        {
            return this.dataValue.SelectedText;
        }

        /// <summary>
        /// Deselects all. <see cref="TDTextBox"/>
        /// </summary>
        public void DeselectAll()
        {
            this.dataValue.DeselectAll();
        }

        public void Cut()
        {
            this.dataValue.Cut();
        }

        public void Paste()
        {
            this.dataValue.Paste();
        }

        #endregion

        private DXPopupMenu DataValue_OnCreateMenu(DXPopupMenu defaultMenu)
        {
            // Without subscribers the editor's default menu is used unchanged.
            if (OnCreateMenu != null)
            {
                return OnCreateMenu(defaultMenu);
            }
            else
            {
                return defaultMenu;
            }
        }

        private void DataValue_MouseUp(object sender, MouseEventArgs e)
        {
            // Forwards the inner editor's mouse and click events so handlers attached to this
            // control also fire.
            base.OnMouseUp(e);
        }

        private void DataValue_MouseEnter(object sender, EventArgs e)
        {
            base.OnMouseEnter(e);
        }

        private void dataValue_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }
    }
}
