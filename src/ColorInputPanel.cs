/*
 * Wraps a color picker in an input panel: the Color property reads and writes the picker directly,
 * and each picker edit raises SelectorTextChanged and then the base value-changed notification.
 * IsMandatory and SetVisibilityMode both set the picker's background, so view mode shows the
 * non-mandatory color while the stored flag keeps its value for edit mode. The event handlers
 * catch every exception and drop it, so an exception thrown by a subscriber does not leave the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace RaldaNo.Controls
{
    public partial class ColorInputPanel : InputPanel, IMandatory
    {
        public event SelectorText SelectorTextChanged;

        bool m_IsMandatory;

        public System.Drawing.Color Color { get { return dataValue.Color; } set { dataValue.Color = value; } }

        /// <summary>
        /// The setter ignores its value, so reads always return the picker's current text.
        /// </summary>
        public string TextValue { get { return dataValue.Text; } set { } }

        public string Description { get { return Caption; } }

        public bool IsMandatory
        {
            get { return m_IsMandatory; }
            set
            {
                m_IsMandatory = value;
                // Repaints right away; SetVisibilityMode repaints again whenever the mode changes.
                dataValue.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        [Browsable(false)]
        public bool IsEmpty { get { return dataValue.EditValue == null || dataValue.Text.Trim() == string.Empty; } }

        public bool IsValueRequired { get; set; }

        #region Constructor
        public ColorInputPanel()
        {
            InitializeComponent();
        }
        #endregion

        #region IMandatory
        /// <summary>
        /// Iterator that yields the one picker, so callers that check mandatory controls see
        /// exactly one control.
        /// </summary>
        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return dataValue;
        }
        #endregion

        #region SelectorTextChanged
        public delegate void SelectorText(object sender, EventArgs e);
        #endregion

        #region SetVisibilityMode
        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);

            dataValue.Enabled = !viewMode;

            // View mode shows the field as not mandatory; the flag itself is kept for edit mode.
            dataValue.BackColor = !viewMode && IsMandatory ? MandatoryColor : NonMandatoryColor;
            dataValue.ForeColor = viewMode ? ViewModeTextColor : ForeColor;
        }
        #endregion

        #region DataValue
        private void DataValue_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The order is selector event first, then NotifyValueChanged; an exception from
                // the first skips the second.
                TextValue = dataValue.Color.Name;
                OnSelectorTextChanged();
                NotifyValueChanged(sender);
            }
            catch
            {

            }
        }

        private void DataValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                NotifyMyKeyDown(e);
            }
            catch
            {

            }
        }
        #endregion

        #region TextEvents
        private void OnSelectorTextChanged()
        {
            try
            {
                // Raised only while the inherited m_EventsEnabled flag is set, so events stay
                // quiet while that flag is off.
                if (m_EventsEnabled)
                    SelectorTextChanged?.Invoke(this, new TextEventArgs());
            }
            catch
            {

            }
        }
        #endregion

        #region SetColorByName
        public void SetColorByName(string color)
        {
            try
            {
                // Color.FromName does not throw for an unknown name; it returns a color with that
                // name and all ARGB components zero.
                dataValue.Color = Color.FromName(color);
            }
            catch
            {

            }
        }
        #endregion

        #region ColorInputPanel_ClearControl
        /// <summary>
        /// Runs through the base ClearControlEvent that the designer code subscribes to.
        /// </summary>
        private void ColorInputPanel_ClearControl()
        {
            dataValue.Text = "";
        }

        private void DataValue_Click(object sender, EventArgs e)
        {
            // Re-raises the picker's click as a click on the whole panel, so Click subscribers on
            // the panel fire.
            InvokeOnClick(this, e);

        }
        #endregion
    }
}
