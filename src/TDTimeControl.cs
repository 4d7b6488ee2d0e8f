/*
 * Wraps a DevExpress TimeEdit as an InputPanel with minute-level editing and an optional clear
 * button. A value can be set as a nullable DateTime through Time, or as a string through
 * TimeAsString. Either way it ends up in timeEdit, where null means no time. TimeFormat keeps the
 * display format, the edit format and the input mask in step. Clearing only nulls the editor's
 * value. Value changes and key presses are passed on through the base Notify methods.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RaldaNo.Controls
{
    public partial class TDTimeControl : InputPanel, IMandatory
    {
        #region Public properties

        public DateTime? Time
        {
            get
            {
                // A null EditValue gives null; any other value gives the editor's Time.
                return timeEdit.EditValue != null ? (DateTime?)timeEdit.Time : null;
            }
            set
            {
                // Sets are ignored in the designer.
                if (DesignMode) return;

                if (value != null)
                {
                    // Seconds and their fractions are dropped to match the minute-level format;
                    // 10:25:42.5 is stored as 10:25:00.
                    timeEdit.Time = value.Value.Ticks % TimeSpan.TicksPerMinute == 0 ? value.Value : 
                                    value.Value.Subtract(TimeSpan.FromTicks(value.Value.Ticks % TimeSpan.TicksPerMinute));
                }
                else
                {
                    timeEdit.EditValue = null;
                    // Beyond nulling the editor, the base Clear routine also runs.
                    Clear();
                }
            }
        }

        public string TimeAsString
        {
            get
            {
                // ToShortTimeString formats using the current culture.
                return timeEdit.Time.ToShortTimeString();
            }
            set
            {
                if (value == null)
                {
                    // A null string empties the editor.
                    timeEdit.EditValue = null;
                }
                else
                {
                    try
                    {
                        System.ComponentModel.DateTimeConverter c = new System.ComponentModel.DateTimeConverter();
                        // Parsing follows DateTimeConverter's culture rules. Unlike the Time
                        // setter, seconds are not removed here.
                        timeEdit.Time = (DateTime)c.ConvertFromString(value);
                    }
                    catch
                    {
                        // Any parse failure empties the editor instead of throwing, so text such
                        // as "abc" leaves no time.
                        timeEdit.EditValue = null;
                    }
                }
            }
        }

        public string TimeFormat
        {
            get
            {
                // The format is read from EditFormat only. The setter keeps all three settings
                // equal, so EditFormat stands for all of them.
                return timeEdit.Properties.EditFormat.FormatString;
            }
            set
            {
                timeEdit.Properties.DisplayFormat.FormatString = value;
                timeEdit.Properties.EditFormat.FormatString = value;
                // The mask changes with the formats, so typed input and shown text use the same
                // pattern.
                timeEdit.Properties.Mask.EditMask = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ShowClearButton
        {
            get
            {
                // Visibility is read straight from the button, so no separate field is kept.
                return clearValueSimpleButton.Visible;
            }
            set
            {
                clearValueSimpleButton.Visible = value;
            }
        }

        public string Description
        {
            get
            {
                // Returns the panel caption, not the time text.
                return this.Caption;
            }
        }

        #region IMandatory Members
        private bool m_IsMandatory;
        public bool IsMandatory
        {
            get
            {
                return m_IsMandatory;
            }
            set
            {
                m_IsMandatory = value;
                timeEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return timeEdit;
        }

        [System.ComponentModel.Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Only a null EditValue counts as empty.
                return timeEdit.EditValue == null;
            }
        }
        #endregion
        #endregion

        #region Private properties

        public bool IsValueRequired { get; set; }

        #endregion

        #region Constructors
        public TDTimeControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Private methods

        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);
            clearValueSimpleButton.Enabled = !viewMode && enabled;
        }

        private void TDTimeControl_ClearControlEvent()
        {
            // There is no explicit NotifyValueChanged here. Listeners hear of the change only
            // through timeEdit_EditValueChanged.
            timeEdit.EditValue = null;
        }

        private void timeEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses in the editor are passed on to the panel's key-down listeners.
            NotifyMyKeyDown(e);
        }

        private void timeEdit_EditValueChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(this);
        }

        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            // This control's own Click is raised before the value is cleared, and focus then
            // returns to the editor.
            InvokeOnClick(this, e);
            TDTimeControl_ClearControlEvent();
            timeEdit.Focus();
        }

        private void timeEdit_Click(object sender, EventArgs e)
        {
            // A click on the editor is raised as a click on the whole control.
            InvokeOnClick(this, e);
        }
        #endregion
    }
}
