/*
 * A captioned input panel for picking one record from a bound list, built from a grid lookup
 * editor, its popup grid view and a clear button. Callers set DataSource, ValueMember and
 * DisplayMember, then read or write the key through EditValue or CurrentIdValue. The EditValue
 * setter checks the key against the data source and sets m_Init so the inner change handler
 * ignores its own writes. A user's choice goes through gridLookUpEdit_EditValueChanged, which
 * refuses rows whose IsActive field is false unless allowed and restores m_OldValue. Inactive rows
 * can also be tinted in the popup and back color, or filtered out of it, and popup columns are
 * best-fitted once per data source.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using RaldaNo.Logger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    [Designer("System.Windows.Forms.Design.ControlDesigner, System.Design")]
    public class TDLookUpEdit : InputPanel, IMandatory, IHandleInactiveItems
    {
        /// <summary>
        /// One logger for the class, shared by all instances; errors are logged here before being
        /// rethrown.
        /// </summary>
        private static readonly ILogWrapper m_Log = LogWrapperManager.GetLogWrapper(MethodBase.GetCurrentMethod().DeclaringType, null);

        /// <summary>
        /// Upper bound in pixels on each popup column's width after best fit in
        /// gridLookUpEdit_QueryPopUp.
        /// </summary>
        private const int ColumnMaxSize = 150;
        /// <summary>
        /// Fixed popup height, also used as the view's DetailHeight.
        /// </summary>
        private const int PopupFormDefaultHeight = 100;
        /// <summary>
        /// Last value accepted by the EditValue setter; restored when the user picks an inactive
        /// row.
        /// </summary>
        private object m_OldValue;
        private bool m_IsMandatory;
        /// <summary>
        /// Cleared on every DataSource assignment and set by gridLookUpEdit_QueryPopUp, so column
        /// fitting runs once per data source.
        /// </summary>
        private bool m_ColumnsFit;
        /// <summary>
        /// True only while the EditValue setter writes the inner editor, so
        /// gridLookUpEdit_EditValueChanged skips changes this class made itself.
        /// </summary>
        private bool m_Init;
        /// <summary>
        /// Necesitamos saber si se ha seleccionado por el ratón
        /// </summary>
        private bool m_IsSelectedByUser;
        private bool m_HideDisplayColumn;
        private bool m_HideInactiveItems;
        /// <summary>
        /// Empty means no custom text is drawn in an empty popup grid.
        /// </summary>
        private string m_PopupTextEmptyForeground = string.Empty;
        private bool m_ShowClearButton = true;

        private IContainer components;
        private SimpleButton clearValueSimpleButton;
        private PanelControl groupComboPlusButtonPanel;
        private ImageList buttonImageList;
        private TDGridLookUpEdit gridLookUpEdit;
        private TDLookUpGridView gridLookUpEditView;

        #region Events

        /// <summary>
        /// Raised from the popup view's RowStyle event, with the view as sender.
        /// </summary>
        public event RowStyleEventHandler ViewRowStyle;

        /// <summary>
        /// Raised in the DataSource setter's finally block, so it fires even when the assignment
        /// throws.
        /// </summary>
        public event Action DataSourceChanged;

        /// <summary>
        /// Forwarded from the inner editor after column fitting; handlers may set Cancel to keep
        /// the popup closed.
        /// </summary>
        public event CancelEventHandler QueryPopUp;

        #endregion Events

        #region Public properties

        [Browsable(true)]
        public Color LookUpEditBackColor
        {
            get => gridLookUpEdit.Properties.Appearance.BackColor;
            set => gridLookUpEdit.Properties.Appearance.BackColor = value;
        }

        [Browsable(true)]
        [Editor(typeof(GridColumnCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridColumnCollection LookUpEditGridColumns => gridLookUpEditView.Columns;

        public BestFitMode BestFitMode
        {
            get => gridLookUpEdit.Properties.BestFitMode;
            set => gridLookUpEdit.Properties.BestFitMode = value;
        }

        /// <summary>
        /// Gets or sets whether and how the control's drop-down window should display automatically (without an explicit action from the end-user).
        /// Copia de LookUpEditBase.ShowDropDown
        /// </summary>
        public ShowDropDown ShowDropDown
        {
            get => gridLookUpEdit.Properties.ShowDropDown;
            // Buttons[0] is the combo button added in InitializeComponent; it is hidden when
            // drop-down is set to Never.
            set
            {
                gridLookUpEdit.Properties.BeginUpdate();
                gridLookUpEdit.Properties.ShowDropDown = value;
                if (gridLookUpEdit.Properties.Buttons.Count > 0)
                    gridLookUpEdit.Properties.Buttons[0].Visible = gridLookUpEdit.Properties.ShowDropDown != DevExpress.XtraEditors.Controls.ShowDropDown.Never;
                gridLookUpEdit.Properties.EndUpdate();
            }
        }

        public PopupFilterMode PopupFilterMode
        {
            // Default is mapped to Contains both ways: the getter reports Contains for Default and
            // the setter never stores Default.
            get
            {
                if (gridLookUpEdit.Properties.PopupFilterMode != PopupFilterMode.Default)
                    return gridLookUpEdit.Properties.PopupFilterMode;
                return PopupFilterMode.Contains;
            }
            set => gridLookUpEdit.Properties.PopupFilterMode = value == PopupFilterMode.Default ? PopupFilterMode.Contains : value;
        }

        [Browsable(false)]
        public long? CurrentIdValue
        {
            // Null or empty EditValue yields null; otherwise GetInt64N converts it, e.g. "42"
            // gives 42. Any conversion error becomes an Exception naming this control.
            get
            {
                if (EditValue == null || String.IsNullOrEmpty(EditValue?.ToString()))
                    return null;
                try
                {
                    return EditValue.GetInt64N();
                }
                catch
                {
                    throw new Exception(" " + Name + ". The EditValue of the TDLookUpEdit mast be convertible into Int64");
                }
            }
            set => EditValue = value;
        }

        public object DataSource
        {
            get => gridLookUpEdit.Properties.DataSource;
            // EditValue is cleared before the new source is attached; with null the setter's key
            // check is skipped. The finally block resets m_ColumnsFit so the next popup re-fits
            // columns.
            set
            {
                BeginUpdate();
                gridLookUpEdit.Properties.BeginUpdate();
                try
                {
                    EditValue = null;
                    gridLookUpEdit.Properties.DataSource = value;
                }
                catch (Exception ex)
                {
                    m_Log.Error("Datasource", ex);
                    throw;
                }
                finally
                {
                    m_ColumnsFit = false;
                    gridLookUpEdit.Properties.EndUpdate();
                    EndUpdate();
                    DataSourceChanged?.Invoke();
                }
            }
        }

        [Browsable(false)]
        public object SelectedObject => CurrentIdValue != null ? GetSourceRowByKeyValue(CurrentIdValue.Value) : null;

        public object EditValue
        {
            get => gridLookUpEdit.EditValue;
            // A key that is non-null, non-empty, not -1 and absent from the data source throws
            // NoDataException when RaiseExceptionForMissingValue is set, otherwise it is stored as
            // null. E.g. 7 with no row keyed 7 ends as null; -1 is stored without a lookup.
            set
            {
                m_Init = true;
                try
                {
                    if (value != null && !String.IsNullOrEmpty(Convert.ToString(value)) && Convert.ToInt64(value) != -1 && GetSourceRowByKeyValue(value) == null)
                    {
                        if (RaiseExceptionForMissingValue)
                        {
                            m_Log.WarnFormat("{0}: Item with {1}:[{2}] not found in DataSource", Name, gridLookUpEdit.Properties.ValueMember, value);
                            throw new NoDataException(Name, string.Format("{0}", value));
                        }
                        value = null;
                    }
                    gridLookUpEdit.EditValue = value;
                    m_OldValue = value;
                    LookUpEditSetDefaultBackColor();
                }
                finally
                {
                    m_Init = false;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string PopupTextEmptyForeground
        {
            get { return m_PopupTextEmptyForeground; }
            // Removing before adding keeps at most one DrawPopupTextEmptyForeground subscription;
            // an empty value only removes it.
            set
            {
                m_PopupTextEmptyForeground = value;
                if (string.IsNullOrEmpty(m_PopupTextEmptyForeground))
                {
                    gridLookUpEdit.Properties.View.CustomDrawEmptyForeground -= DrawPopupTextEmptyForeground;
                    return;
                }
                gridLookUpEdit.Properties.View.CustomDrawEmptyForeground -= DrawPopupTextEmptyForeground;
                gridLookUpEdit.Properties.View.CustomDrawEmptyForeground += DrawPopupTextEmptyForeground;
            }
        }

        public string DisplayMember
        {
            get => gridLookUpEdit.Properties.DisplayMember;
            // Also adds "displayColumn" at index 0 with caption "Name" bound to this field;
            // AddColumn returns early if that column already exists, so later changes leave its
            // field name as first set.
            set
            {
                gridLookUpEdit.Properties.BeginUpdate();
                gridLookUpEdit.Properties.DisplayMember = value;
                gridLookUpEdit.Properties.EndUpdate();
                AddColumn("displayColumn", DisplayMember, "Name", 0);
            }
        }

        public string ValueMember
        {
            get => gridLookUpEdit.Properties.ValueMember;
            set
            {
                gridLookUpEdit.Properties.BeginUpdate();
                gridLookUpEdit.Properties.ValueMember = value;
                gridLookUpEdit.Properties.EndUpdate();
            }
        }

        [Browsable(false)]
        public string TextValue
        {
            get => gridLookUpEdit.Text;
            set { }
        }

        [DefaultValue("")]
        public string NullText
        {
            get => gridLookUpEdit.Properties.NullText;
            set => gridLookUpEdit.Properties.NullText = value;
        }

        [DefaultValue("")]
        public string Prompt
        {
            get => gridLookUpEdit.Properties.NullValuePrompt;
            set => gridLookUpEdit.Properties.NullValuePrompt = value;
        }

        public string Description => base.Caption;

        #endregion Public properties

        #region IMandatory Members

        public bool IsMandatory
        {
            get => m_IsMandatory;
            set
            {
                m_IsMandatory = value;
                SetMandatoryColors(this);
            }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            // True unless a matching row exists and its DisplayMember text is non-empty; an int
            // EditValue below zero also counts as empty.
            get
            {
                if (SelectedObject != null && EditValue != null)
                {
                    if (EditValue is int && ((int)EditValue) < 0)
                        return true;

                    return string.IsNullOrEmpty(GetCurrentRowFieldValue(DisplayMember));
                }
                return true;
            }
        }

        public bool IsValueRequired { get; set; }

        /// <summary>
        /// Only the inner editor is reported for mandatory checks.
        /// </summary>
        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return gridLookUpEdit;
        }

        #endregion IMandatory Members

        #region IHandleInactiveItems Members

        public bool HighlightInactiveItems { get; set; }
        public bool AllowSelectInactiveItems { get; set; }
        /// <summary>
        /// Read by the EditValue setter to choose between throwing and storing null for unknown
        /// keys.
        /// </summary>
        public bool RaiseExceptionForMissingValue { get; set; }

        #endregion IHandleInactiveItems Members

        public bool MultiColumnSearch
        {
            get => gridLookUpEdit.Properties.MultiColumnSearch;
            set => gridLookUpEdit.Properties.MultiColumnSearch = value;
        }

        public GridLookUpSearchMode SearchMode
        {
            get => gridLookUpEdit.Properties.SearchMode;
            set => gridLookUpEdit.Properties.SearchMode = value;
        }

        /// <summary>
        /// Toggles visibility of "displayColumn" if present; AddColumn also reads the flag, so
        /// setting it before DisplayMember works as well.
        /// </summary>
        public bool HideDisplayColumn
        {
            get => m_HideDisplayColumn;
            set
            {
                m_HideDisplayColumn = value;
                GridColumn _GridColumn = gridLookUpEdit.Properties.View.Columns.ColumnByName("displayColumn");
                if (_GridColumn != null)
                    _GridColumn.Visible = !m_HideDisplayColumn;
            }
        }

        /// <summary>
        /// Only an actual change calls RefreshData, which re-runs
        /// gridLookUpEditView_CustomRowFilter over all rows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideInactiveItems
        {
            get => m_HideInactiveItems;
            set
            {
                bool ChangedValue = m_HideInactiveItems != value;
                if (ChangedValue)
                {
                    m_HideInactiveItems = value;
                    RefreshData();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InactiveItemSelected => SelectedObject != null && !GetRowValue(SelectedObject, "IsActive").GetBool(true);

        [DefaultValue(true)]
        public bool ShowClearButton
        {
            get { return m_ShowClearButton; }
            set
            {
                m_ShowClearButton = value;
                clearValueSimpleButton.Visible = value;
            }
        }

        #region Constructor

        /// <summary>
        /// HighlightInactiveItems defaults to true; AllowSelectInactiveItems and
        /// RaiseExceptionForMissingValue stay false.
        /// </summary>
        public TDLookUpEdit()
        {
            HighlightInactiveItems = true;
            InitializeComponent();
        }

        #endregion Constructor

        #region Privated events

        /// <summary>
        /// Popup width follows the editor width at a fixed height; QueryPopUp may widen it for wide
        /// columns.
        /// </summary>
        private void gridLookUpEdit_Resize(object sender, EventArgs e)
        {
            gridLookUpEdit.Properties.PopupFormMinSize =
            gridLookUpEdit.Properties.PopupFormSize = new Size(gridLookUpEdit.Width, PopupFormDefaultHeight);
        }

        /// <summary>
        /// Paints only the first visible column of data rows (RowHandle &gt;= 0), not the focused
        /// row, and only while HighlightInactiveItems is on; rows with IsActive false get a light
        /// red background and white text.
        /// </summary>
        private void gridLookUpEditView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0 || e.Column.VisibleIndex != 0 || !(sender is GridView gridView))
                return;

            if (e.RowHandle == gridLookUpEditView.FocusedRowHandle || !HighlightInactiveItems)
                return;

            try
            {
                object row = gridView.GetRow(e.RowHandle);
                if (row == null)
                    return;

                if (!GetRowValue(row, "IsActive").GetBool(true))
                {
                    e.Appearance.BackColor = Color.FromArgb(255, 192, 192);
                    e.Appearance.ForeColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                m_Log.Error(nameof(gridLookUpEditView_CustomDrawCell), ex);
                throw;
            }
        }

        /// <summary>
        /// Hides rows whose IsActive is false when HideInactiveItems is set; a null IsActive leaves
        /// the default filtering. The value is cast to bool, so the column must hold booleans.
        /// </summary>
        private void gridLookUpEditView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            if (!HideInactiveItems || !(sender is GridView gridView))
                return;

            object isActive = gridView.GetListSourceRowCellValue(e.ListSourceRow, "IsActive");
            if (isActive == null || (bool)isActive)
                return;

            e.Visible = false;
            e.Handled = true;
        }

        private void gridLookUpEditView_RowStyle(object sender, RowStyleEventArgs e)
        {
            ViewRowStyle?.Invoke(sender, e);
        }

        /// <summary>
        /// Ignores changes made by the EditValue setter. No selected row clears the value and
        /// notifies. An inactive row, unless allowed, restores m_OldValue and shows an error only
        /// if picked by a row click.
        /// </summary>
        private void gridLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            if (m_Init)
                return;

            try
            {
                object row = gridLookUpEdit.GetSelectedDataRow();
                if (row == null)
                {
                    TDLookUpEdit_ClearControlEvent();
                    return;
                }

                if (!AllowSelectInactiveItems && !GetRowValue(row, "IsActive").GetBool(true))
                {
                    if (m_IsSelectedByUser)
                    {
                        // Uses Description, or Code when Description is null, to name the item in
                        // the message.
                        string desc = string.Format("{0}", GetRowValue(row, "Description") ?? GetRowValue(row, "Code"));
                        System.Windows.Forms.MessageBox.Show("Inactive item " + (string.IsNullOrEmpty(desc) ? string.Empty : "( " + desc + " ) ") + " can not be selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    EditValue = m_OldValue;
                    m_IsSelectedByUser = false;
                    return;
                }

                // Routing the value through the EditValue setter records m_OldValue and refreshes
                // the back color; the setter's m_Init flag makes any change event it triggers
                // return early here.
                EditValue = gridLookUpEdit.EditValue;
                m_IsSelectedByUser = false;
                this.NotifyValueChanged(this);
            }
            catch (Exception ex)
            {
                m_Log.Error(nameof(gridLookUpEdit_EditValueChanged), ex);
                throw;
            }
        }

        private void gridLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
        {
            this.NotifyValueChanging(e);
        }

        /// <summary>
        /// Marks the next value change as a mouse pick; gridLookUpEdit_EditValueChanged clears it
        /// after handling a row.
        /// </summary>
        private void gridLookUpEditView_RowClick(object sender, RowClickEventArgs e)
        {
            m_IsSelectedByUser = true;
        }

        /// <summary>
        /// Any key except Escape (27) opens a closed popup, so typing starts filtering at once.
        /// </summary>
        private void gridLookUpEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!gridLookUpEdit.IsPopupOpen && e.KeyChar != 27)
                gridLookUpEdit.ShowPopup();
        }

        /// <summary>
        /// Refreshes on open so the inactive-row filter reflects current IsActive values.
        /// </summary>
        private void gridLookUpEdit_Popup(object sender, EventArgs e)
        {
            if (HideInactiveItems)
                RefreshData();
        }

        /// <summary>
        /// With more than one column, auto width is turned off so BestFitColumns measures natural
        /// widths over up to 1000 rows. Each column is capped at 150 and 8 is added per column:
        /// fitted 200, 90, 60 give 150+90+60+24 = 324, so a 250-wide editor gets a 324x100 popup.
        /// Auto width is then restored.
        /// </summary>
        private void gridLookUpEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ColumnsFit && gridLookUpEdit.Properties.View.Columns.Count > 1)
            {
                bool widthAuto = gridLookUpEdit.Properties.View.OptionsView.ColumnAutoWidth;

                gridLookUpEdit.Properties.View.OptionsView.ColumnAutoWidth = false;
                gridLookUpEdit.Properties.View.BestFitMaxRowCount = 1000;
                gridLookUpEdit.Properties.View.BestFitColumns();

                int width = 0;
                foreach (GridColumn grid in gridLookUpEdit.Properties.View.Columns)
                {
                    if (grid.Width > ColumnMaxSize)
                        grid.Width = ColumnMaxSize;

                    width += grid.Width + 8;
                }

                if (gridLookUpEdit.Width < width)
                    gridLookUpEdit.Properties.PopupFormSize = new Size(width, PopupFormDefaultHeight);
                gridLookUpEdit.Properties.View.OptionsView.ColumnAutoWidth = widthAuto;
            }
            // Set even for one column, so fitting is not retried until DataSource changes.
            m_ColumnsFit = true;
            QueryPopUp?.Invoke(sender, e);
        }

        /// <summary>
        /// Clears the typed search so the next popup opens unfiltered.
        /// </summary>
        private void gridLookUpEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            gridLookUpEdit.AutoSearchText = string.Empty;
        }

        /// <summary>
        /// Raises this control's Click, clears the value with notification, then returns focus to
        /// the editor.
        /// </summary>
        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            this.InvokeOnClick(this, e);
            TDLookUpEdit_ClearControlEvent();
            gridLookUpEdit.Focus();
        }

        #endregion Privated events

        public void RefreshData()
        {
            gridLookUpEdit.Properties.View.RefreshData();
        }
        /// <summary>
        /// Does nothing if a column with this name exists. A new column is visible only when
        /// visibleIndex &gt; -1 and HideDisplayColumn is off; it is read-only and cannot be
        /// grouped.
        /// </summary>
        public void AddColumn(string columnName, string fieldName, string columnCaption, int visibleIndex)
        {
            if (gridLookUpEdit.Properties.View.Columns.Contains(gridLookUpEdit.Properties.View.Columns.ColumnByName(columnName)))
                return;

            gridLookUpEdit.Properties.View.BeginInit();
            GridColumn _GridColumn = new GridColumn()
            {
                Name = columnName,
                FieldName = fieldName,
                Caption = columnCaption,
                VisibleIndex = visibleIndex,
                Visible = visibleIndex > -1 && !m_HideDisplayColumn
            };
            _GridColumn.OptionsColumn.AllowEdit = false;
            _GridColumn.OptionsColumn.AllowFocus = true;
            _GridColumn.OptionsColumn.ReadOnly = true;
            _GridColumn.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridLookUpEdit.Properties.View.Columns.Add(_GridColumn);
            gridLookUpEdit.Properties.View.EndInit();
        }

        /// <summary>
        /// Unlike CurrentIdValue, an empty string is not treated as null and conversion errors are
        /// not wrapped.
        /// </summary>
        public long? GetSelectionId()
        {
            object value = gridLookUpEdit.EditValue;

            if (value == null)
                return null;

            return value.GetInt64N();
        }

        /// <summary>
        /// DoValidate commits pending typed text before the selected row is read; "{0}" formats a
        /// null field as an empty string, and any exception is logged at debug level and returns
        /// empty.
        /// </summary>
        public string GetCurrentRowFieldValue(string fieldName)
        {
            string key = string.Empty;

            try
            {
                gridLookUpEdit.DoValidate();
                object row = gridLookUpEdit.GetSelectedDataRow();
                return string.Format("{0}", GetRowValue(row, fieldName));
            }
            catch
            {
                m_Log.DebugFormat("TDLookUpEdit {0}. Object {1} does not have the {2} initialized", Name, key, fieldName);
                return String.Empty;
            }
        }

        public object GetCurrentRowObjectByKey(object key)
        {
            return GetSourceRowByKeyValue(key);
        }

        /// <summary>
        /// Builds an equality filter with single quotes doubled, e.g. Code and O'Neil give Code =
        /// 'O''Neil'; a null value gives Code = ''.
        /// </summary>
        public void SelectRowField(string fieldName, string value)
        {
            SelectRowFieldByCondition(fieldName + " = '" + value?.Replace("'", "''") + "'");
        }

        /// <summary>
        /// Works only for DataTable or DataView sources; a DataView is searched through its
        /// underlying Table, so the view's own filter is not applied. The first match's ValueMember
        /// goes through the EditValue setter; no match or another source type sets null. Exceptions
        /// are logged and not rethrown.
        /// </summary>
        public void SelectRowFieldByCondition(string condition)
        {
            try
            {
                DataRow[] values = null;

                switch (gridLookUpEdit.Properties.DataSource)
                {
                    case DataTable dataTable:
                        values = dataTable.Select(condition);
                        break;

                    case DataView dataTable:
                        values = dataTable.Table.Select(condition);
                        break;

                    default:
                        break;
                }

                EditValue = values?.Length > 0 ? values[0][ValueMember] : null;
            }
            catch (Exception ex)
            {
                m_Log.Error(nameof(SelectRowFieldByCondition), ex);
            }
        }
        /// <summary>
        /// No value: mandatory color unless in view mode, else the non-mandatory color. A value
        /// with no matching row leaves the color as is. A missing IsActive counts as active;
        /// otherwise GetBool gets false as its fallback.
        /// </summary>
        public void LookUpEditSetDefaultBackColor()
        {
            if (gridLookUpEdit.EditValue == null)
            {
                gridLookUpEdit.Properties.Appearance.BackColor = IsMandatory && !ViewMode ? MandatoryColor : NonMandatoryColor;
                return;
            }

            bool isActive = true;
            object value = GetSourceRowByKeyValue(gridLookUpEdit.EditValue);
            if (value == null)
                return;

            object isActiveObj = GetRowValue(value, "IsActive");
            if (isActiveObj != null)
                isActive = isActiveObj.GetBool(false);

            // Light red only when highlighting is on and the row is inactive; otherwise mandatory
            // color or window color.
            gridLookUpEdit.Properties.Appearance.BackColor = HighlightInactiveItems ?
                isActive ? IsMandatory ? MandatoryColor : SystemColors.Window : Color.FromArgb(255, 192, 192) :
                IsMandatory ? MandatoryColor : SystemColors.Window;
        }

        #region Privated methods and functions

        /// <summary>
        /// The clear button is usable only when enabled and not in view mode.
        /// </summary>
        protected override void SetVisibilityMode(bool enabled, bool viewMode)
        {
            base.SetVisibilityMode(enabled, viewMode);

            clearValueSimpleButton.Enabled = !viewMode && enabled;
        }

        /// <summary>
        /// Draws the text centered in bold dark gray, 2 points larger than the view's font.
        /// </summary>
        protected void DrawPopupTextEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            if (string.IsNullOrEmpty(PopupTextEmptyForeground))
                return;

            using (Font font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size + 2.0f, FontStyle.Bold))
            using (StringFormat format = new StringFormat() { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
            {
                e.Cache.DrawString(PopupTextEmptyForeground, font, Brushes.DarkGray,
                    e.Bounds, format);
            }
        }

        /// <summary>
        /// Returns null without a lookup when no DataSource is set.
        /// </summary>
        private object GetSourceRowByKeyValue(object value)
        {
            return gridLookUpEdit.Properties.DataSource != null ? gridLookUpEdit.Properties.GetRowByKeyValue(value) : null;
        }

        /// <summary>
        /// Also subscribed to the base ClearControlEvent in InitializeComponent; the EditValue
        /// setter stores null before NotifyValueChanged runs.
        /// </summary>
        private void TDLookUpEdit_ClearControlEvent()
        {
            EditValue = null;
            this.NotifyValueChanged(this);
        }

        /// <summary>
        /// Forwards clicks on the inner editor as clicks on this control.
        /// </summary>
        private void gridLookUpEdit_Click(object sender, EventArgs e)
        {
            this.InvokeOnClick(this, e);
        }

        #endregion

        /// <summary>
        /// Disposing components releases the image list created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the child controls; the combo button added here is the Buttons[0] used
        /// by ShowDropDown, and the initial inner EditValue of "" is written directly, bypassing
        /// the EditValue setter's check.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TDLookUpEdit));
            clearValueSimpleButton = new SimpleButton();
            components = new Container();
            buttonImageList = new ImageList(components);
            groupComboPlusButtonPanel = new PanelControl();
            gridLookUpEdit = new TDGridLookUpEdit();
            gridLookUpEditView = new TDLookUpGridView();
            ((ISupportInitialize)valuePanel).BeginInit();
            valuePanel.SuspendLayout();
            ((ISupportInitialize)groupComboPlusButtonPanel).BeginInit();
            groupComboPlusButtonPanel.SuspendLayout();
            ((ISupportInitialize)gridLookUpEdit.Properties).BeginInit();
            ((ISupportInitialize)gridLookUpEditView).BeginInit();
            SuspendLayout();
            // 
            // valuePanel
            // 
            valuePanel.Controls.Add(groupComboPlusButtonPanel);
            valuePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            valuePanel.Size = new Size(388, 34);
            valuePanel.TabIndex = 0;
            // 
            // dataCaption
            // 
            dataCaption.Appearance.Options.UseTextOptions = true;
            dataCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            dataCaption.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            dataCaption.Size = new Size(77, 34);
            // 
            // clearValueSimpleButton
            // 
            clearValueSimpleButton.Dock = DockStyle.Right;
            clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            clearValueSimpleButton.ImageOptions.ImageList = buttonImageList;
            clearValueSimpleButton.ImageOptions.Location = ImageLocation.MiddleLeft;
            clearValueSimpleButton.Location = new Point(366, 0);
            clearValueSimpleButton.Name = "clearValueSimpleButton";
            clearValueSimpleButton.Size = new Size(22, 20);
            clearValueSimpleButton.TabIndex = 0;
            clearValueSimpleButton.TabStop = false;
            clearValueSimpleButton.ToolTip = "Clear value";
            clearValueSimpleButton.Click += clearValueSimpleButton_Click;
            // 
            // buttonImageList
            // 
            buttonImageList.ImageStream = (ImageListStreamer)resources.GetObject("buttonImageList.ImageStream");
            buttonImageList.TransparentColor = Color.Magenta;
            buttonImageList.Images.SetKeyName(0, "Clear.png");
            // 
            // groupComboPlusButtonPanel
            // 
            groupComboPlusButtonPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            groupComboPlusButtonPanel.BorderStyle = BorderStyles.NoBorder;
            groupComboPlusButtonPanel.Controls.Add(gridLookUpEdit);
            groupComboPlusButtonPanel.Controls.Add(clearValueSimpleButton);
            groupComboPlusButtonPanel.Location = new Point(0, 7);
            groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
            groupComboPlusButtonPanel.Size = new Size(388, 20);
            groupComboPlusButtonPanel.TabIndex = 5;
            // 
            // gridLookUpEdit
            // 
            gridLookUpEdit.Dock = DockStyle.Fill;
            gridLookUpEdit.EditValue = "";
            gridLookUpEdit.Location = new Point(0, 0);
            gridLookUpEdit.Name = "gridLookUpEdit";
            gridLookUpEdit.Properties.AppearanceDisabled.ForeColor = Color.Black;
            gridLookUpEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            gridLookUpEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            gridLookUpEdit.Properties.ImmediatePopup = true;
            gridLookUpEdit.Properties.MultiColumnSearch = false;
            gridLookUpEdit.Properties.NullText = "";
            gridLookUpEdit.Properties.PopupFilterMode = PopupFilterMode.Contains;
            gridLookUpEdit.Properties.PopupFormMinSize = new Size(0, PopupFormDefaultHeight);
            gridLookUpEdit.Properties.PopupFormSize = new Size(0, PopupFormDefaultHeight);
            gridLookUpEdit.Properties.View = gridLookUpEditView;
            gridLookUpEdit.Size = new Size(366, 20);
            gridLookUpEdit.TabIndex = 0;
            gridLookUpEdit.Popup += gridLookUpEdit_Popup;
            gridLookUpEdit.QueryPopUp += gridLookUpEdit_QueryPopUp;
            gridLookUpEdit.CloseUp += gridLookUpEdit_CloseUp;
            gridLookUpEdit.EditValueChanged += gridLookUpEdit_EditValueChanged;
            gridLookUpEdit.EditValueChanging += gridLookUpEdit_EditValueChanging;
            gridLookUpEdit.Click += gridLookUpEdit_Click;
            gridLookUpEdit.KeyPress += gridLookUpEdit_KeyPress;
            gridLookUpEdit.Resize += gridLookUpEdit_Resize;
            // 
            // gridLookUpEditView
            // 
            gridLookUpEditView.DetailHeight = PopupFormDefaultHeight;
            gridLookUpEditView.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            gridLookUpEditView.Name = "gridLookUpEditView";
            gridLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridLookUpEditView.OptionsView.ShowAutoFilterRow = true;
            gridLookUpEditView.OptionsView.ShowDetailButtons = false;
            gridLookUpEditView.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridLookUpEditView.OptionsView.ShowGroupPanel = false;
            gridLookUpEditView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            gridLookUpEditView.OptionsView.ShowIndicator = false;
            gridLookUpEditView.OptionsView.ShowPreviewRowLines = DefaultBoolean.False;
            gridLookUpEditView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            gridLookUpEditView.RowClick += gridLookUpEditView_RowClick;
            gridLookUpEditView.CustomDrawCell += gridLookUpEditView_CustomDrawCell;
            gridLookUpEditView.RowStyle += gridLookUpEditView_RowStyle;
            gridLookUpEditView.CustomRowFilter += gridLookUpEditView_CustomRowFilter;
            // 
            // TDLookUpEdit
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "TDLookUpEdit";
            Size = new Size(465, 34);
            ClearControlEvent += TDLookUpEdit_ClearControlEvent;
            ((ISupportInitialize)valuePanel).EndInit();
            valuePanel.ResumeLayout(false);
            ((ISupportInitialize)groupComboPlusButtonPanel).EndInit();
            groupComboPlusButtonPanel.ResumeLayout(false);
            ((ISupportInitialize)gridLookUpEdit.Properties).EndInit();
            ((ISupportInitialize)gridLookUpEditView).EndInit();
            ResumeLayout(false);
        }
    }
}
