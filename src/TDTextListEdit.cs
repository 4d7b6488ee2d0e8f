/*
 * Wraps a DevExpress combo box, with an optional clear button beside it, as an InputPanel that
 * keeps its own copy of the selected or typed value. When the user edits, EditValueChanging is
 * passed to NotifyValueChanging, and EditValueChanged copies the combo's value into m_EditValue
 * and Text before calling NotifyValueChanged. Setting EditValue in code pushes the value the other
 * way, into the combo. Clearing, whether from the base ClearControlEvent or the clear button, sets
 * EditValue to null and then notifies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RaldaNo.Controls
{
    public partial class TDTextListEdit : InputPanel, IMandatory
    {
        #region Private properties
        /// <summary>
        /// Mirror of the combo's value, kept in step by the EditValue setter.
        /// </summary>
        private object m_EditValue;
        private bool m_IsMandatory;
        private bool m_ShowClearButton;
        #endregion

        #region Public properties

        public DevExpress.XtraEditors.Controls.ComboBoxItemCollection Items
        {
            get { return comboBoxEdit.Properties.Items; }
        }

        public int MaxTextLength
        {
            get
            {
                return comboBoxEdit.Properties.MaxLength;
            }
            set
            {
                // A length of zero or less falls back to 10: setting 0 or -5 gives 10.
                comboBoxEdit.Properties.MaxLength = value > 0 ? value : 10;
            }
        }

        public object EditValue
        {
            get
            {
                return m_EditValue;
            }
            set
            {
                this.m_EditValue = value;
                comboBoxEdit.EditValue = value;
                // Text follows the combo's displayed text, so the control's Text matches what the
                // user sees.
                Text = comboBoxEdit.Text;
            }
        }

        public string Description
        {
            get
            {
                return comboBoxEdit.Text;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Whitespace-only text counts as empty, so "   " gives true.
                return string.IsNullOrEmpty(comboBoxEdit.Text.Trim());
            }
        }

        #region IMandatory Members

        public bool IsMandatory
        {
            get
            {
                return m_IsMandatory;
            }
            set
            {
                m_IsMandatory = value;
                // MandatoryColor and NonMandatoryColor come from InputPanel.
                comboBoxEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return comboBoxEdit;
        }

        #endregion IMandatory Members

        #endregion Public properties

        #region Private properties

        public bool IsValueRequired { get; set; }

        #endregion

        #region Constructors

        public TDTextListEdit()
        {
            InitializeComponent();
        }
        #endregion

        private void TDTextListEdit_ClearControlEvent()
        {
            EditValue = null;
            NotifyValueChanged(this);
        }

        #region Private methods

        #region Event handlers

        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            // This control's own Click is raised before the value is cleared.
            InvokeOnClick(this, e);
            TDTextListEdit_ClearControlEvent();
            // Focus goes back to the combo so the user can type a new value right away.
            comboBoxEdit.Focus();
        }

        private void comboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Routing the value through the EditValue setter also updates m_EditValue and Text.
            EditValue = comboBoxEdit.EditValue;
            NotifyValueChanged(this);
        }

        private void comboBoxEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            NotifyValueChanging(e);
        }

        #endregion

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowClearButton
        {
            get { return m_ShowClearButton; }
            set
            {
                m_ShowClearButton = value;
                clearValueSimpleButton.Visible = value;
            }
        }

        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);
            // The clear button works only when the control is enabled and not in view mode.
            clearValueSimpleButton.Enabled = !viewMode && enabled;
        }

        private void comboBoxEdit_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }
        #endregion
    }
}
