/*
 * Wraps a text editor with a caption and shows a popup list of suggestions, fetched by a
 * caller-supplied handler, as the user types. Each edit goes from DataValue_EditValueChanged to
 * the handler registered by Init. The handler answers through OnPredictiveCallBack, which passes
 * the list to the PopupDataSource setter. That setter creates, places and shows the popup and,
 * unless a deletion key was just pressed, fills in the first suggestion with the untyped tail
 * selected. InitFlag is raised around every text change made from code so it neither notifies nor
 * searches again. A timer, started when focus leaves the editor or the popup, hides the popup
 * unless focus returns first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

// ReSharper disable once CheckNamespace
namespace RaldaNo.Controls
{
    public partial class PredictiveTextInputPanel : InputPanel, IMandatory
    {
        /// <summary>
        /// Raised with the chosen item when a row is picked in the popup, or when Enter is pressed
        /// and the editor text equals an item's display text, ignoring case.
        /// </summary>
        public event ObjectSelectedDelegate OnObjectSelected;
        /// <summary>
        /// Set only through Init; while it is null, edits still notify value changes but never
        /// start a search.
        /// </summary>
        PredictiveHandlerDelegate m_PredictiveHandler;
        /// <summary>
        /// Created on the first non-empty result list and added to the parent form's controls, so
        /// it can extend past this panel's bounds.
        /// </summary>
        private PredictivePopup m_Popup;
        /// <summary>
        /// Only owns the column collection that is handed to the popup.
        /// </summary>
        private readonly GridView m_GridView = new GridView();
        /// <summary>
        /// Copied into the popup once, when it is created; later changes still move the
        /// left-aligned position but do not resize an existing popup.
        /// </summary>
        public int PopupWidth { get; set; } = 278;
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue(CharacterCasing.Normal)]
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
        private IList PopupDataSource
        {
            get
            {
                return m_Popup?.DataSource as IList;
            }
            set
            {
                // A null or empty list only hides the popup and leaves its old DataSource in
                // place, so the getter can still return the previous list while the popup is
                // hidden.
                if (value == null || value.Count == 0)
                {
                    m_Popup?.Hide();
                    return;
                }

                if (m_Popup == null)
                {
                    // DisplayMember and ValueMember are copied here and their setters forward
                    // later changes; the column collection is passed as the same object.
                    m_Popup = new PredictivePopup
                    {
                        DisplayMember = DisplayMember,
                        ValueMember = ValueMember,
                        GridColumnCollection = m_GridColumnCollection,
                        Width = PopupWidth,
                    };
                    m_Popup.OnObjectSelected += Popup_OnObjectSelected;
                    m_Popup.OnFocusEnter += Popup_OnFocusEnter;
                    m_Popup.OnFocusLeave += Popup_OnFocusLeave;
                    m_Popup.OnPopupClose += Popup_OnPopupClose;
                    m_Popup.Hide();
                    ParentForm.Controls.Add(m_Popup);
                }

                Point locSource;
                Point parentForm;

                // The panel's screen position is converted into the form's client coordinates
                // because the popup is a child of the form, not of this panel's parent; the popup
                // is placed 30 pixels below the panel's top.
                locSource = Parent.PointToScreen(Location);
                // Left mode lines the popup's right edge up with the panel's right edge: a
                // 272-wide panel with PopupWidth 278 puts it 6 pixels left of the panel. Otherwise
                // it starts at the editor, CaptionWidth pixels right of the panel's left edge.
                if (ShowPopupAtLeft)
                {
                    parentForm = FindForm().PointToClient(new Point(locSource.X + (Size.Width - PopupWidth), locSource.Y + 30)); // Add 30 - po diete
                    m_Popup.Location = parentForm;
                }
                else
                {
                    parentForm = FindForm().PointToClient(new Point(locSource.X + CaptionWidth, locSource.Y + 30)); // Add 30 - po diete
                    m_Popup.Location = parentForm;
                }

                m_Popup.BringToFront();
                m_Popup.DataSource = value;
                m_Popup.Show();

                // After Back or Delete the text is not completed, so the characters just removed
                // are not put straight back; the flag is cleared below to be ready for the next
                // result.
                if (!m_IsDeletePressedFlag)
                {
                    // The first item is taken as the completion, and its text is read by
                    // reflection through the property named by DisplayMember.
                    PropertyInfo propInfo = value[0].GetType().GetProperty(DisplayMember);
                    string currentText = dataValue.Text;
                    // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
                    string newText = $"{propInfo.GetValue(value[0])}";

                    // The change is posted with BeginInvoke so it runs after the current event has
                    // finished. Example: typed "abc" with first item "abcdef" gives the text
                    // "abcdef" with the selection starting at 3, so further typing replaces "def".
                    if (AutoHighlight)
                        BeginInvoke((MethodInvoker)(() =>
                        {
                            // Without InitFlag, setting the completed text would raise a value
                            // change and start another search for the completed text.
                            InitFlag = true;
                            try
                            {
                                dataValue.Text = newText;
                                dataValue.SelectionStart = currentText.Length;
                                dataValue.Select(currentText.Length, newText.Length);
                            }
                            finally
                            {
                                InitFlag = false;
                            }
                        }));
                }

                m_IsDeletePressedFlag = false;
            }
        }
        //     Gets the Grid columns collection.
        [Browsable(true)]
        [Editor(typeof(GridColumnCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection GridColumnCollection
        {
            get
            {
                // Created on first read and bound to m_GridView; this same instance is later given
                // to the popup.
                return m_GridColumnCollection ?? (m_GridColumnCollection = new GridColumnCollection(m_GridView));
            }
        }

        private GridColumnCollection m_GridColumnCollection;

        //     Gets the mask settings for the text box.
        public MaskProperties Mask
        {
            get
            {
                return dataValue.Properties.Mask;
            }

            set
            {
                dataValue.Properties.Mask.Assign(value);
            }
        }

        public FormatInfo DisplayFormat
        {
            get
            {
                return dataValue.Properties.DisplayFormat;
            }

            set
            {
                dataValue.Properties.DisplayFormat.Assign(value);
            }
        }

        public FormatInfo EditFormat
        {
            get
            {
                return dataValue.Properties.EditFormat;
            }

            set
            {
                dataValue.Properties.EditFormat.Assign(value);
            }
        }

        /// <summary>
        /// Popup text boxo bus rodomas kaireje salyje. 
        /// </summary>
        public bool ShowPopupAtLeft { get; set; }
        public int MaxTextLength
        {
            get { return dataValue.Properties.MaxLength; }
            // Zero or negative values are replaced by 10, so setting 0 gives a limit of 10
            // characters.
            set { dataValue.Properties.MaxLength = value > 0 ? value : 10; }
        }

        public char PasswordChar
        {
            get { return dataValue.Properties.PasswordChar; }
            set { dataValue.Properties.PasswordChar = value; }
        }
        private string m_SearchString;
        private string m_DisplayMember;
        private string m_ValueMember;

        public string DisplayMember
        {
            get
            {
                return m_DisplayMember;
            }
            set
            {
                m_DisplayMember = value;
                if (m_Popup != null)
                {
                    m_Popup.DisplayMember = value;
                }
            }
        }
        public string ValueMember
        {
            get
            {
                return m_ValueMember;
            }
            set
            {
                m_ValueMember = value;
                if (m_Popup != null)
                {
                    m_Popup.ValueMember = value;
                }
            }
        }

        /// <summary>
        /// Shorter text hides the popup instead of searching: with the default 3, "ab" hides it and
        /// "abc" searches.
        /// </summary>
        public int MinTextLengthForSearch { get; set; } = 3;

        /// <summary>
        /// Passed to the handler as its result limit; this panel does not trim the returned list
        /// itself.
        /// </summary>
        public int MaxReceivedObjectCount { get; set; } = 10;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Value
        {
            get
            {
                return TextValue;
            }
            set
            {
                TextValue = value;
            }
        }

        public string TextValue
        {
            get
            {
                // Interpolation turns a null EditValue into an empty string, so callers never get
                // null.
                return $"{dataValue.EditValue}";
            }
            set
            {
                // Empty input is stored as null so NullText can show; InitFlag keeps this
                // assignment from notifying or searching.
                InitFlag = true;
                try
                {
                    dataValue.EditValue = string.IsNullOrEmpty(value) ? null : value;
                }
                finally
                {
                    InitFlag = false;
                }
            }
        }

        /// <summary>
        /// Null text - text, displaied as watermarke text if nothing entered
        /// </summary>
        public string NullText
        {
            get
            {
                return dataValue.Properties.NullText;
            }
            set
            {
                dataValue.Properties.NullText = value;
            }
        }

        public string Description { get { return Caption; } }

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
                dataValue.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Text that is only whitespace also counts as empty.
                return dataValue.EditValue == null || string.IsNullOrEmpty(TextValue.Trim());
            }
        }

        public bool IsValueRequired { get; set; } = false;

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return dataValue;
        }

        public bool IsEnterInputKey
        {
            get
            {
                return dataValue.IsEnterInputKey;
            }
            set
            {
                dataValue.IsEnterInputKey = value;
            }
        }

        public bool AutoHighlight { get => _AutoHighlight; set => _AutoHighlight = value; }
        private bool _AutoHighlight = true;

        public PredictiveTextInputPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the predictive handler with the search text and its result list. This method
        /// may run at any time after the handler is invoked; results for text that is no longer in
        /// the field are dropped.
        /// </summary>
        private void OnPredictiveCallBack(string text, IList list)
        {
            if (text != dataValue.Text)
                return;
            // Only a list for the text still in the editor gets this far, so the popup never shows
            // suggestions for older text.
            m_SearchString = text;
            PopupDataSource = list;
        }

        private void TextInputPanel_ClearControlEvent()
        {
            dataValue.Text = "";
        }

        private void HidePopupTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires once: it is stopped on its first tick, then the popup is hidden and
            // the leave check is run again.
            hidePopupTimer.Stop();
            if (m_Popup == null)
                return;
            m_Popup.Hide();
            OnLeave(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Leave is passed on only when neither the editor nor the popup has focus, so moving
            // from the editor into the popup does not count as leaving the panel.
            if (!dataValue.Focused)
            {
                if (m_Popup == null || !m_Popup.IsFocused)
                    base.OnLeave(e);
            }
        }

        private void DataValue_Leave(object sender, EventArgs e)
        {
            // Hiding waits for the timer so focus can move into the popup first; the popup's
            // focus-enter handler stops the timer before it fires.
            hidePopupTimer.Start();
        }

        private void DataValue_Enter(object sender, EventArgs e)
        {
            hidePopupTimer.Stop();
        }

        private void DataValue_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made under InitFlag and changes while the panel is disabled neither notify
            // nor search.
            if (InitFlag || !Enabled)
                return;
            NotifyValueChanged(this);

            if (m_PredictiveHandler == null)
                return;
            string text = dataValue.Text;
            if (text.Length >= MinTextLengthForSearch)
                m_PredictiveHandler.Invoke(text, MaxReceivedObjectCount, OnPredictiveCallBack);
            else
                PopupDataSource = null;
        }

        private bool m_IsDeletePressedFlag = false;
        private void DataValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared on every key, so completion is skipped only when a deletion was the last key
            // before the next result arrives.
            m_IsDeletePressedFlag = false;

            if (e.KeyCode == Keys.Return)
            {
                // When no item matches, or there is no visible popup, list or subscriber, Enter is
                // passed on as an ordinary key. Example: the text "ABC" matches an item shown as
                // "abc" and selects it.
                if (m_Popup != null && m_Popup.Visible && PopupDataSource != null && PopupDataSource.Count > 0 && OnObjectSelected != null)
                {
                    PropertyInfo propInfo = null;
                    bool objectSelected = false;
                    foreach (var obj in PopupDataSource)
                    {
                        // The property is looked up on the first item and reused for the rest of
                        // the list.
                        if (propInfo == null)
                            propInfo = obj.GetType().GetProperty(DisplayMember);
                        if ($"{propInfo.GetValue(obj)}".ToUpper() == dataValue.Text.ToUpper())
                        {
                            objectSelected = true;
                            OnObjectSelected(obj);
                            break;
                        }
                    }
                    if (!objectSelected)
                        NotifyMyKeyDown(e);
                }
                else
                    NotifyMyKeyDown(e);
            }
            else
                NotifyMyKeyDown(e);

            switch (e.KeyCode)
            {
                case Keys.Down:
                    // Down moves focus into the visible popup so its rows can be walked with the
                    // arrow keys.
                    if (m_Popup != null && m_Popup.Visible)
                    {
                        m_Popup.SetFocus();
                    }
                    break;
                case Keys.Escape:
                    if (m_Popup != null)
                    {
                        m_Popup.Hide();
                        dataValue.Focus();
                    }
                    break;
                case Keys.Back:
                case Keys.Delete:
                    // Marks the next popup update so it does not complete the text.
                    m_IsDeletePressedFlag = true;
                    break;
            }
        }


        private void Popup_OnObjectSelected(object selectedObject)
        {
            PropertyInfo propInfo = selectedObject.GetType().GetProperty(DisplayMember);

            // The item's display text replaces the editor text under InitFlag, so no search
            // starts; the popup then closes and focus returns before subscribers are told.
            InitFlag = true;
            try
            {
                dataValue.Text = $"{propInfo.GetValue(selectedObject)}";
            }
            finally
            {
                InitFlag = false;
            }

            m_Popup.Hide();
            dataValue.Focus();

            OnObjectSelected?.Invoke(selectedObject);

        }

        private void Popup_OnFocusEnter()
        {
            hidePopupTimer.Stop();
        }

        private void Popup_OnFocusLeave()
        {
            // Losing popup focus starts the same delayed hide as leaving the editor, so focus can
            // move back to the editor without the popup closing.
            hidePopupTimer.Start();
        }

        private void Popup_OnPopupClose()
        {
            m_Popup.Hide();
            dataValue.Focus();
        }

        private void DataValue_Click(object sender, EventArgs e)
        {
            // Clicks on the editor are raised again as clicks on the panel itself.
            this.InvokeOnClick(this, e);
        }

        public void Init(PredictiveHandlerDelegate predictiveHandler)
        {
            // Must be called before any search can run; passing null turns searching off.
            m_PredictiveHandler = predictiveHandler;
        }

        public bool SetFocus()
        {
            // Returns false when the editor cannot take focus.
            return dataValue != null && dataValue.Focus();
        }

        public void HidePopup()
        {
            if (m_Popup != null)
            {
                m_Popup.Hide();
                dataValue.Focus();
            }
        }
    }
}
