/*
 * Wraps a SearchLookUpEdit in an InputPanel with a clear button, so a row from the data source can
 * be picked by its ValueMember key. The EditValue setter is the single path for values: it checks
 * the key against the data source, logs or throws on a missing key or blanks it, stores it in
 * m_OldValue and colors the background by mandatory and IsActive state. While it runs, m_Init is
 * set, so the inner editor's EditValueChanged handler ignores the change the setter causes. User
 * picks flow from the grid's RowClick, which sets m_IsSelectedByUser, into EditValueChanged. That
 * handler rejects inactive rows unless allowed, restoring m_OldValue, and otherwise re-applies the
 * value through the setter and calls NotifyValueChanged. A TextEdit subclass that can accept Enter
 * follows.
 */
namespace RaldaNo.Controls
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data;
  using System.Linq;
  using System.Reflection;
  using System.Windows.Forms;

  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.XtraGrid.Columns;
  using DevExpress.XtraGrid.Views.Grid;

  using RaldaNo.Global.Tools;
  using RaldaNo.Logger;


  [Designer("System.Windows.Forms.Design.ControlDesigner, System.Design")]
  public class TDSearchLookUpEdit : InputPanel, IMandatory, IHandleInactiveItems
  {
    /// <summary>
    /// Last value accepted by the EditValue setter, restored when an inactive row is rejected.
    /// </summary>
    private object m_OldValue;
    private bool m_IsMandatory;
    /// <summary>
    /// True only while the EditValue setter runs, so the EditValueChanged event it raises is
    /// ignored instead of re-entering the setter.
    /// </summary>
    private bool m_Init;
    /// <summary>
    /// Set by a grid row click and cleared after each handled change; only when set does rejecting
    /// an inactive row show a message box, so code-driven changes are undone silently.
    /// </summary>
    private bool m_IsSelectedByUser;

    private readonly static ILogWrapper m_Log = LogWrapperManager.GetLogWrapper(MethodInfo.GetCurrentMethod().DeclaringType);

    [Browsable(true)]
    [Editor(typeof(GridColumnCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public GridColumnCollection LookUpEditGridColumns
    {
      get => searchLookUpEdit.Properties.View.Columns;
    }

    public DevExpress.XtraEditors.Controls.BestFitMode BestFitMode
    {
      get => searchLookUpEdit.Properties.BestFitMode;
      set => searchLookUpEdit.Properties.BestFitMode = value;
    }

    public ShowDropDown ShowDropDown
    {
      get => searchLookUpEdit.Properties.ShowDropDown;
      set
      {
        searchLookUpEdit.Properties.BeginUpdate();
        searchLookUpEdit.Properties.ShowDropDown = value;
        if (searchLookUpEdit.Properties.Buttons.Count > 0)
        {
          // Button 0 is the Combo button added in InitializeComponent; it is hidden when the
          // dropdown can never open.
          searchLookUpEdit.Properties.Buttons[0].Visible = searchLookUpEdit.Properties.ShowDropDown != ShowDropDown.Never;
        }
        searchLookUpEdit.Properties.EndUpdate();
      }
    }

    public string DisplayMember
    {
      get => searchLookUpEdit.Properties.DisplayMember;
      set
      {
        searchLookUpEdit.Properties.BeginUpdate();
        searchLookUpEdit.Properties.DisplayMember = value;
        searchLookUpEdit.Properties.EndUpdate();

        // Adds a visible "displayColumn" at index 0. AddColumn skips names that already exist, so
        // setting DisplayMember again leaves the first column's FieldName in place.
        AddColumn("displayColumn", DisplayMember, "Name", 0);
      }
    }

    public string ValueMember
    {
      get => searchLookUpEdit.Properties.ValueMember;
      set
      {
        searchLookUpEdit.Properties.BeginUpdate();
        searchLookUpEdit.Properties.ValueMember = value;
        searchLookUpEdit.Properties.EndUpdate();

        // A visible index of -1 makes AddColumn add this key column hidden.
        AddColumn("valueColumn", ValueMember, "Id", -1);
      }
    }

    [Browsable(false)]
    public string TextValue
    {
      get => searchLookUpEdit.Text;
      set
      {
        // Only NullText is changed, so the text shows only while no row is selected and is ignored
        // otherwise.
        if (SelectedObject == null)
          this.searchLookUpEdit.Properties.NullText = value;
      }
    }

    [Browsable(false)]
    public long? CurrentIdValue
    {
      get => GlobalTools.GetInt64N(EditValue);
      set => EditValue = value;
    }

    [Browsable(false)]
    public object SelectedObject
    {
      get
      {
        if (CurrentIdValue == null)
          return null;

        // Goes through GetSourceRowByKeyValue, so a DataTable-backed source yields a DataRow
        // rather than a DataRowView.
        return GetSourceRowByKeyValue(CurrentIdValue.Value);
      }
    }
    
    public object EditValue
    {
      get => searchLookUpEdit.EditValue;
      set
      {
        m_Init = true;
        try
        {
          // Null and -1 skip the lookup check; any other value must convert to a 64-bit integer or
          // Convert.ToInt64 throws.
          if (value != null && Convert.ToInt64(value) != -1)
          {
            if (GetSourceRowByKeyValue(value) == null)
            {
              m_Log.WarnFormat("{0}: Item with {1}:[{2}] not found in DataSource", Name, searchLookUpEdit.Properties.ValueMember, value);

              if (RaiseExceptionForMissingValue)
                throw new NoDataException(Name, value.ToString());
              // With RaiseExceptionForMissingValue off, an unknown key clears the editor instead
              // of showing it.
              value = null;
            }
          }

          searchLookUpEdit.EditValue = value;
          m_OldValue = value;

          if (value == null)
          {
            searchLookUpEdit.Properties.Appearance.BackColor = IsMandatory ? MandatoryColor : System.Drawing.SystemColors.Window;
            return;
          }

          var rowData = GetSourceRowByKeyValue(value);
          // An inactive row turns the background light red only when HighlightInactiveItems is on;
          // otherwise, or for an active row, it is MandatoryColor when mandatory and the window
          // color when not. Example: IsActive false, highlighting on, mandatory gives light red.
          if (rowData != null)
            searchLookUpEdit.Properties.Appearance.BackColor = HighlightInactiveItems ? GlobalTools.GetBool(GetRowValue(rowData, "IsActive"), true) ? (IsMandatory ? MandatoryColor : System.Drawing.SystemColors.Window) : System.Drawing.Color.FromArgb(255, 192, 192) : (IsMandatory ? MandatoryColor : System.Drawing.SystemColors.Window);
        }
        finally
        {
          m_Init = false;
        }
      }
    }

    public object DataSource
    {
      get => searchLookUpEdit.Properties.DataSource;
      set
      {
        this.BeginUpdate();
        searchLookUpEdit.Properties.BeginUpdate();

        try
        {
          // The old selection is cleared before the source is swapped, so its key is not left
          // pointing into the new rows.
          this.EditValue = null;
          searchLookUpEdit.Properties.DataSource = value;
        }
        catch (Exception ex)
        {
          m_Log.Error("Datasource", ex);
          throw;
        }
        finally
        {
          searchLookUpEdit.Properties.EndUpdate();
          this.EndUpdate();
        }
      }
    }

    public string Description
    {
      get => Caption;
    }

    public bool IsMandatory
    {
      get => m_IsMandatory;
      set
      {
        m_IsMandatory = value;

        // Sets the editor's BackColor, while the EditValue setter colors Properties.Appearance
        // instead.
        searchLookUpEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
      }
    }

    public IEnumerable<Control> GetMandatoryControls()
    {
      yield return searchLookUpEdit;
    }

    [Browsable(false)]
    public bool IsEmpty
    {            
      get
      {
        if (SelectedObject == null)
          return true;

        if (EditValue == null)
          return true;

        // A null SelectedObject already covers a null EditValue; the negative-id test applies only
        // when EditValue holds a boxed int.
        return EditValue is int id && id < 0;
      }
    }

    public bool IsValueRequired { get; set; }

    private DevExpress.XtraEditors.SimpleButton clearValueSimpleButton;

    private System.ComponentModel.IContainer components;

    private DevExpress.XtraEditors.PanelControl groupComboPlusButtonPanel;
    private System.Windows.Forms.ImageList buttonImageList;
    private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit;
    private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEditView;
    private bool m_HideDisplayColumn;
    private bool m_ShowClearButton = true;

    public bool HideDisplayColumn
    {
      get => m_HideDisplayColumn;
      set
      {
        m_HideDisplayColumn = value;
        // The column exists only after DisplayMember has been set; if it has not, AddColumn reads
        // m_HideDisplayColumn when it later creates the column.
        var column = searchLookUpEdit.Properties.View.Columns.ColumnByName("displayColumn");
        if (column != null)
          column.Visible = !m_HideDisplayColumn;
      }
    }

    public bool HighlightInactiveItems { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool HideInactiveItems { get; set; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public bool InactiveItemSelected
    {
      get
      {
        if (SelectedObject == null)
          return false;

        var isActiveValue = GetRowValue(SelectedObject, "IsActive");
        var isActive = GlobalTools.GetBool(isActiveValue, true);
        // A row without a readable IsActive value is passed to GetBool with true as its second
        // argument.
        return !isActive;
      }
    }

    public bool AllowSelectInactiveItems { get; set; }

    public bool RaiseExceptionForMissingValue { get; set; }

    [DefaultValue(true)]
    public bool ShowClearButton
    {
      get => m_ShowClearButton;
      set
      {
        m_ShowClearButton = value;
        clearValueSimpleButton.Visible = value;
      }
    }

    public TDSearchLookUpEdit()
    {
      // Set before InitializeComponent, so highlighting is on by default.
      HighlightInactiveItems = true;

      this.InitializeComponent();
    }

    protected override void SetVisibilityMode(bool enabled, bool viewMode)
    {
      base.SetVisibilityMode(enabled, viewMode);
      // The clear button works only when the panel is enabled and not in view mode.
      this.clearValueSimpleButton.Enabled = !viewMode & enabled;
    }

    private void TDLookUpEdit_ClearControlEvent()
    {
      this.EditValue = null;
      // The setter suppresses the inner change event through m_Init, so the change must be
      // announced here.
      this.NotifyValueChanged(this);
    }

    private void clearValueSimpleButton_Click(object sender, EventArgs e)
    {
      // Forwards the click as a click on this control before the value is cleared.
      this.InvokeOnClick(this, e);

      TDLookUpEdit_ClearControlEvent();
      searchLookUpEdit.Focus();
    }

    private void searchLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
      try
      {
        if (m_Init)
          return;

        var sourceRow = searchLookUpEdit.GetSelectedDataRow();
        // Nothing is announced when the editor holds no row, for example after clearing its text.
        if (sourceRow == null)
          return;

        bool isActive = GlobalTools.GetBool(GetRowValue(sourceRow, "IsActive"), true);
        if (!AllowSelectInactiveItems && !isActive)
        {
          if (m_IsSelectedByUser)
          {
            // Names the item by Description, or by Code when Description is null.
            string details = $"{GetRowValue(sourceRow, "Description") ?? GetRowValue(sourceRow, "Code")}";
            string detailsMessage = string.IsNullOrEmpty(details) ? string.Empty : "( " + details + " )";
            MessageBox.Show($"Inactive item {detailsMessage} can not be selected.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          // Restores through the setter; its m_Init guard stops the change it causes from running
          // this handler again.
          EditValue = m_OldValue;
          m_IsSelectedByUser = false;
          return;
        }

        // Going through the setter records m_OldValue and recolors the background for the new row.
        EditValue = searchLookUpEdit.EditValue;
        m_IsSelectedByUser = false;
        NotifyValueChanged(this);
      }
      catch (Exception ex)
      {
        m_Log.Error("searchLookUpEdit_EditValueChanged", ex);
        throw;
      }
    }

    private void searchLookUpEditView_RowClick(object sender, RowClickEventArgs e)
    {
      m_IsSelectedByUser = true;
    }

    private void searchLookUpEdit_EditValueChanging(object sender, ChangingEventArgs e)
    {
      NotifyValueChanging(e);
    }

    private void searchLookUpEdit_Resize(object sender, EventArgs e)
    {
      // The popup follows the editor's width and is 100 pixels high.
      searchLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(searchLookUpEdit.Width, 100);
    }

    private object GetSourceRowByKeyValue(object value)
    {
      var data = searchLookUpEdit.Properties.GetRowByKeyValue(value);
      // Unwraps DataRowView to its DataRow; other row objects are returned as they are.
      return data is DataRowView view ? view.Row : data;
    }

    public void AddColumn(string columnName, string fieldName, string columnCaption, int visibleIndex)
    {
      // ColumnByName gives null for an unknown name, and Contains(null) is false, so only an
      // existing name stops the add.
      if (searchLookUpEdit.Properties.View.Columns.Contains(searchLookUpEdit.Properties.View.Columns.ColumnByName(columnName)))
        return;

      searchLookUpEdit.Properties.View.BeginInit();

      GridColumn nameLookUpColumn = new GridColumn
      {
        Name = columnName,
        FieldName = fieldName,
        Caption = columnCaption,
        VisibleIndex = visibleIndex,
        Visible = (visibleIndex > -1 && !m_HideDisplayColumn)
      };
      nameLookUpColumn.OptionsColumn.AllowEdit = false;
      nameLookUpColumn.OptionsColumn.AllowFocus = true;
      nameLookUpColumn.OptionsColumn.ReadOnly = true;
      nameLookUpColumn.OptionsColumn.AllowGroup = DefaultBoolean.True;
      searchLookUpEdit.Properties.View.Columns.Add(nameLookUpColumn);

      searchLookUpEdit.Properties.View.EndInit();

    }

    public long? GetSelectionId()
    {
      return GlobalTools.GetInt64N(searchLookUpEdit.EditValue);
    }

    public string GetCurrentRowFieldValue(string fieldName)
    {
      try
      {
        // Validates first so typed text is committed before the selected row is read.
        searchLookUpEdit.DoValidate();

        var sourceRow = searchLookUpEdit.GetSelectedDataRow();
        if (sourceRow == null)
          return string.Empty;

        if (sourceRow is DataRowView rowView)
          sourceRow = rowView.Row;

        // An unknown column name throws here; the error is logged and rethrown.
        if (sourceRow is DataRow dataRow)
          return dataRow[fieldName].ToString();

        var prop = sourceRow.GetType().GetProperty(fieldName);
        // A missing property or a null value gives an empty string.
        return prop == null ? string.Empty : $"{prop.GetValue(sourceRow, null)}";
      }
      catch (Exception ex)
      {
        m_Log.Error("GetCurrentRowFieldValue", ex);
        throw;
      }
    }

    public object GetCurrentRowObjectByKey(object key)
    {
      return GetSourceRowByKeyValue(key);
    }

    public void SelectRowField(string fieldName, string value)
    {
      // Single quotes are doubled for the DataTable.Select filter: "O'Neil" gives Name =
      // 'O''Neil'; a null value gives Name = ''.
      SelectRowFieldByCondition(fieldName + " = '" + value?.Replace("'", "''") + "'");
    }

    public void SelectRowFieldByCondition(string condition)
    {
      try
      {
        DataRow[] row = null;
        // Only DataTable and DataView sources are searched; any other source leaves row null and
        // clears the selection.
        if (searchLookUpEdit.Properties.DataSource is DataTable table)
        {
          row = table.Select(condition);
        }
        else if (searchLookUpEdit.Properties.DataSource is DataView view)
        {
          // Searches the view's whole table, so rows hidden by the view's filter can still match.
          row = view.Table.Select(condition);
        }

        // Takes the first match's ValueMember and applies it through the EditValue setter.
        EditValue = row == null || row.Length == 0 ? null : row[0][ValueMember];

      }
      catch (Exception ex)
      {
        // Unlike the other methods, errors here are logged and not rethrown.
        m_Log.Error("SelectRowFieldByCondition", ex);
      }
    }

    public void ShowPopup()
    {
      searchLookUpEdit.ShowPopup();
    }

    #region Designer generated code

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void searchLookUpEdit_Popup(object sender, EventArgs e)
    {
      // Refreshes the grid on each popup when HideInactiveItems is set.
      if (this.HideInactiveItems)
        searchLookUpEdit.Properties.View.RefreshData();
    }

    private void searchLookUpEdit_Click(object sender, EventArgs e)
    {
      this.InvokeOnClick(this, e);
    }

    /// <summary>
    /// Builds the child controls and wires the editor and grid events the handlers above depend on.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDSearchLookUpEdit));
      this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.components = new System.ComponentModel.Container();
      this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
      this.groupComboPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
      this.searchLookUpEdit = new DevExpress.XtraEditors.SearchLookUpEdit();
      this.searchLookUpEditView = new DevExpress.XtraGrid.Views.Grid.GridView();
      ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
      this.valuePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).BeginInit();
      this.groupComboPlusButtonPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditView)).BeginInit();
      this.SuspendLayout();
      // 
      // valuePanel
      // 
      this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
      this.valuePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.valuePanel.Size = new System.Drawing.Size(388, 34);
      this.valuePanel.TabIndex = 0;
      // 
      // dataCaption
      // 
      this.dataCaption.Appearance.Options.UseTextOptions = true;
      this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.dataCaption.Size = new System.Drawing.Size(77, 34);
      // 
      // clearValueSimpleButton
      // 
      this.clearValueSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
      this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
      this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
      this.clearValueSimpleButton.Location = new System.Drawing.Point(366, 0);
      this.clearValueSimpleButton.Name = "clearValueSimpleButton";
      this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
      this.clearValueSimpleButton.TabIndex = 0;
      this.clearValueSimpleButton.TabStop = false;
      this.clearValueSimpleButton.ToolTip = "Clear value";
      this.clearValueSimpleButton.Click += new System.EventHandler(this.clearValueSimpleButton_Click);
      // 
      // buttonImageList
      // 
      this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
      this.buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
      this.buttonImageList.Images.SetKeyName(0, "Clear.png");
      // 
      // groupComboPlusButtonPanel
      // 
      this.groupComboPlusButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.groupComboPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.groupComboPlusButtonPanel.Controls.Add(this.searchLookUpEdit);
      this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
      this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 7);
      this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
      this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(388, 20);
      this.groupComboPlusButtonPanel.TabIndex = 5;
      // 
      // searchLookUpEdit
      // 
      this.searchLookUpEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.searchLookUpEdit.Location = new System.Drawing.Point(0, 0);
      this.searchLookUpEdit.Name = "searchLookUpEdit";
      this.searchLookUpEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
      this.searchLookUpEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.searchLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.searchLookUpEdit.Properties.NullText = "";
      this.searchLookUpEdit.Properties.View = this.searchLookUpEditView;
      this.searchLookUpEdit.Size = new System.Drawing.Size(366, 20);
      this.searchLookUpEdit.TabIndex = 1;
      this.searchLookUpEdit.Popup += new System.EventHandler(this.searchLookUpEdit_Popup);
      this.searchLookUpEdit.EditValueChanged += new System.EventHandler(this.searchLookUpEdit_EditValueChanged);
      this.searchLookUpEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.searchLookUpEdit_EditValueChanging);
      this.searchLookUpEdit.Click += new System.EventHandler(this.searchLookUpEdit_Click);
      this.searchLookUpEdit.Resize += new System.EventHandler(this.searchLookUpEdit_Resize);
      // 
      // searchLookUpEditView
      // 
      this.searchLookUpEditView.DetailHeight = 100;
      this.searchLookUpEditView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.searchLookUpEditView.Name = "searchLookUpEditView";
      this.searchLookUpEditView.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.searchLookUpEditView.OptionsView.ShowDetailButtons = false;
      this.searchLookUpEditView.OptionsView.ShowGroupPanel = false;
      this.searchLookUpEditView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.searchLookUpEditView_RowClick);
      // 
      // TDSearchLookUpEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "TDSearchLookUpEdit";
      this.Size = new System.Drawing.Size(465, 34);
      this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TDLookUpEdit_ClearControlEvent);
      ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
      this.valuePanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).EndInit();
      this.groupComboPlusButtonPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditView)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }


  /// <summary>
  /// A TextEdit that, when IsEnterInputKey is set, reports Return as an input key, so the editor
  /// handles Enter itself instead of letting the form process it as a dialog key.
  /// </summary>
  internal class TdTextEdit : TextEdit
  {
    private bool m_IsEnterInputKey;

    public bool IsEnterInputKey
    {
      get => m_IsEnterInputKey;
      set => m_IsEnterInputKey = value;
    }

    protected override bool IsInputKey(Keys keyData)
    {
      if (m_IsEnterInputKey && keyData == Keys.Return)
        return true;
      return base.IsInputKey(keyData);
    }
  }
}
