/*
 * Wraps a DevExpress date editor with a clear button and exposes its value as a date-only
 * DateTime?, as raw EditValue, or as text. Edit events are passed to InputPanel's notification
 * methods. An exception from a value-changed listener is caught and Date is written back. On load,
 * unset or inverted range limits are widened, and the display and edit formats are replaced with
 * values looked up through DateFormatHelper under a key built from the form and control names. The
 * days listed in DisabledDOWList are greyed out in the calendar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using RaldaNo.Logger;

namespace RaldaNo.Controls
{
    public partial class TDDateControl : InputPanel, IMandatory
    {
        private static readonly ILogWrapper m_Log = LogWrapperManager.GetLogWrapper(MethodBase.GetCurrentMethod().DeclaringType);

        #region Properties
        public DateTime? Date
        {
            get
            {
                // Drops the time part: a stored value of 14:30 comes back as midnight of the same
                // day, and null stays null.
                return dateEdit.EditValue != null ? new DateTime?(dateEdit.DateTime.Date) : null;
            }

            set
            {
                // Null clears the editor; any other value is stored with its time cut to midnight.
                dateEdit.EditValue = value?.Date;
            }
        }

        public DateTime MinDate { get => dateEdit.Properties.MinValue; set => dateEdit.Properties.MinValue = value; }
        public DateTime MaxDate { get => dateEdit.Properties.MaxValue; set => dateEdit.Properties.MaxValue = value; }
        
        [Editor(typeof(DevExpress.Utils.Editors.AttributesEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DevExpress.XtraEditors.VistaCalendarViewStyle VistaCalendarViewStyle 
        { 
            get => dateEdit.Properties.VistaCalendarViewStyle;
            set => dateEdit.Properties.VistaCalendarViewStyle = value;
        }

        public object EditValue 
        { 
            // Passes the raw value through with no truncation, unlike Date.
            get => dateEdit.EditValue; 
            set => dateEdit.EditValue = value; 
        }

        public string DateTimeAsString
        {
            get
            {
                return dateEdit.DateTime.ToShortDateString();
            }
            set
            {
                if(value == null)
                {
                    dateEdit.EditValue = null;
                    return;
                }

                try
                {
                    // Parses with the current culture's rules; text that cannot be parsed clears
                    // the value instead of throwing.
                    dateEdit.EditValue = DateTime.Parse(value);
                }
                catch 
                {
                    dateEdit.EditValue = null;
                }
            }
        }

        public string DisplayFormatString
        {
            get
            {
                return dateEdit.Properties.DisplayFormat.FormatString;
            }

            set
            {
                dateEdit.Properties.DisplayFormat.FormatString = value;
            }
        }

        public string EditMask 
        { 
            get 
            { 
                return dateEdit.Properties.Mask.EditMask; 
            }
            set
            {
                dateEdit.Properties.Mask.EditMask = value;
            }
        }
        #endregion

        #region IMandatory
        public string Description { get { return this.Caption; } }

        private bool m_IsMandatory = false;
        public bool IsMandatory
        {
            get
            {
                return m_IsMandatory;
            }
            set
            {
                m_IsMandatory = value;
                // NonMandatoryColor comes from InputPanel, unlike the combo control, which resets
                // to SystemColors.Window.
                dateEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return this.dateEdit;
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Reads the date-only Date, so it is true exactly when EditValue is null.
                return !this.Date.HasValue;
            }
        }

        public bool IsValueRequired { get; set; }

        public bool TabStopClearButton
        {
            get { return clearValueSimpleButton.TabStop; }
            set
            {
                clearValueSimpleButton.TabStop = value;
            }
        }

        [DefaultValue(true)]
        public bool ShowClearButton
        {
            // Control.Visible reads false while any parent is hidden, so this getter can differ
            // from what was last set.
            get { return clearValueSimpleButton.Visible; }
            set
            {
                clearValueSimpleButton.Visible = value;
            }
        }

        public bool UseMaskAsDisplayProperty
        {
            get
            {
                return dateEdit.Properties.Mask.UseMaskAsDisplayFormat;
            }
            set
            {
                dateEdit.Properties.Mask.UseMaskAsDisplayFormat = value;
            }
        }

        public bool ReadOnly
        {
            get
            {
                return dateEdit.ReadOnly;
            }
            set
            {
                dateEdit.ReadOnly = value;
            }
        }


        public DevExpress.Utils.DefaultBoolean AllowDropDownWhenReadOnly
        {
            set
            {
                dateEdit.Properties.AllowDropDownWhenReadOnly = value;
            }

            get
            {
                return dateEdit.Properties.AllowDropDownWhenReadOnly;
            }
        }

        public DevExpress.XtraEditors.Controls.TextEditStyles TextEditStyle
        {
            get
            {
                return dateEdit.Properties.TextEditStyle;
            }
            set
            {
                dateEdit.Properties.TextEditStyle = value;
            }
        }
        #endregion


        public TDDateControl()
        {
            InitializeComponent();
        }

        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);            
            // The clear button works only when the control is enabled and not in view mode.
            clearValueSimpleButton.Enabled = !viewMode & enabled;
        }

        #region Events        
        private void dateEdit_KeyDown(object sender, KeyEventArgs e)
        {
            NotifyMyKeyDown(e);
        }

        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Reads Date before the listeners run so that it can be written back if one of them
            // throws.
            DateTime? oldDate = this.Date;
            try
            {
                NotifyValueChanged(this);
            }
            catch
            {
                // The exception is swallowed here and not passed on to the caller.
                this.Date = oldDate;
            }
        }

        private void dateEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Hands on DevExpress's ChangingEventArgs, which carries OldValue, NewValue and
            // Cancel.
            NotifyValueChanging(e);
        }

        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            // Raises this control's Click before the value is cleared.
            this.InvokeOnClick(this, e);

            // Setting EditValue to null is accepted because the designer enables AllowNullInput.
            ClearValue();
            dateEdit.Focus();
        }

        private void TDDateControl_ClearControlEvent()
        {
            // Runs when InputPanel raises ClearControlEvent; it skips the Click and the focus
            // change that the button path performs.
            dateEdit.EditValue = null;
        }
        #endregion

        #region Methods
        private void ClearValue()
        {
            EditValue = null;
        }
        #endregion

        private void dateEdit_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }

        private void TDDateControl_Load(object sender, EventArgs e)
        {
            #region Date range
            // Catches a MaxValue that was never configured or is below 1900, and replaces it with
            // no upper limit; a MinValue past 2100 is replaced with no lower limit.
            if (dateEdit.Properties.MaxValue < new DateTime(1900, 1, 1))
            {
                dateEdit.Properties.MaxValue = DateTime.MaxValue;
            }

            if (dateEdit.Properties.MinValue > new DateTime(2100, 1, 1))
            {
                dateEdit.Properties.MinValue = DateTime.MinValue;
            }
            #endregion

            #region Date formats
            // The range fix above still runs in the designer; the format lookups below do not.
            if (this.DesignMode)
            {
                return;
            }
            Form frm = this.FindForm();
            // Gives a key prefix such as "App.OrderForm." so that controls with the same name on
            // different forms get separate keys; with no form, the key starts at the control's
            // name.
            string frmName = (frm != null) ? frm.GetType().FullName + "." : string.Empty;

            if (dateEdit.Properties.DisplayFormat != null)
            {
                // The current format string is passed in along with a key ending in
                // ".DisplayFormat.FormatString", and the result replaces the format.
                this.dateEdit.Properties.DisplayFormat.FormatString = DateFormatHelper.GetFormat(this.dateEdit.Properties.DisplayFormat.FormatString, frmName + this.Name + ".DisplayFormat.FormatString");
            }

            // Uses the same prefix with ".EditMask", and the result goes through the EditMask
            // property into the editor's mask.
            this.EditMask = DateFormatHelper.GetFormat(this.EditMask, frmName + this.Name + ".EditMask");
            #endregion
        }

        /// <summary>
        /// Null or empty leaves every day selectable; it is hidden from the designer, so it can
        /// only be set in code.
        /// </summary>
        [Browsable(false)]
        public List<DayOfWeek> DisabledDOWList { get; set; }

        private void dateEdit_DisableCalendarDate(object sender, DevExpress.XtraEditors.Calendar.DisableCalendarDateEventArgs e)
        {
            if (DisabledDOWList?.Count > 0)
            {
                // A non-empty list decides each day: with Saturday and Sunday listed, weekends are
                // disabled and all other days are enabled.
                e.IsDisabled = DisabledDOWList.Contains(e.Date.DayOfWeek);
            }
        }
    }
}
