/*
 * Wraps a checked list box in an input panel that runs in one of two modes. In bound mode,
 * DataSource supplies the rows, and only active ones are kept when HideInactiveItems is set. In
 * unbound mode, AddValue fills the list's Items and the parallel Value list, and the two stay
 * aligned by index. Every check change goes through DataCheckList_ItemChecking, which can cancel
 * it, and then DataCheckList_ItemCheck, which updates Value and raises ItemCheckedChanged. Bulk
 * operations loop over item indexes, and BeginUpdate/EndUpdate set flags that make ItemChecking
 * skip its rules. Selections round-trip as a tilde-delimited reference string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using RaldaNo.Global.Tools;
using Form = System.Windows.Forms.Form;

namespace RaldaNo.Controls
{
    public class TDCheckListControl : InputPanel, IMandatory, IHandleInactiveItems
    {
        /// <summary>
        /// Holds the source exactly as assigned, while the list may be bound to a filtered copy of
        /// it, so the DataSource getter reads the list and not this field.
        /// </summary>
        object m_DataSource = null;

        public delegate void ItemChecked(object sender, EventArgs e);

        public event ItemChecked ItemCheckedChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public object DataSource
        {
            get { return dataCheckList.DataSource; }
            // Assignment always goes through SetCheckListControlDataSource, so the
            // HideInactiveItems filter is applied to the new source.
            set
            {
                m_DataSource = value;
                SetCheckListControlDataSource();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BaseCheckedListBoxControl.CheckedItemCollection CheckedItems
        {
            get { return dataCheckList.CheckedItems; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int ItemCount
        {
            get { return dataCheckList.ItemCount; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsEmpty
        {
            // True whenever nothing is checked, even if the list has items.
            get { return (dataCheckList.CheckedItems.Count <= 0); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool InactiveItemSelected
        {
            get
            {
                // An item is inactive when GetBool of its IsActive value, given true as the second
                // argument, returns false; every inactive test in this class uses this same call.
                return dataCheckList.CheckedItems.Cast<object>().Where(itemChecked => GlobalTools.GetBool(this.GetRowValue(itemChecked, "IsActive"), true) == false).Any();
            }
        }

        bool m_HideInactiveItems = false;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HideInactiveItems
        {
            get { return m_HideInactiveItems; }
            set
            {
                // Skips rebuilding the data source when the setting does not change.
                if (value == m_HideInactiveItems)
                    return;
                m_HideInactiveItems = value;
                SetCheckListControlDataSource();
            }
        }

        /// <summary>
        /// Falls back from Caption to the parent PanelControl's text and then to Name; with an
        /// empty Caption and a parent panel titled "Regions", the result is "Regions".
        /// </summary>
        public string Description => (Caption.Length > 0) ? Caption : (((Parent != null) && (Parent as PanelControl != null) && ((Parent as PanelControl).Text.Length > 0)) ? (Parent as PanelControl).Text : Name);

        public string DisplayMember
        {
            get { return dataCheckList.DisplayMember; }
            set { dataCheckList.DisplayMember = value; }
        }

        public string ValueMember
        {
            get {return dataCheckList.ValueMember;}
            set { dataCheckList.ValueMember = value;}
        }

        bool m_IsMandatory = false;
        public bool IsMandatory
        {
            get { return m_IsMandatory; }
            set
            {
                m_IsMandatory = value;
                // The background colour is what shows the mandatory state.
                dataCheckList.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        /// <summary>
        /// Only the inner list is reported as the mandatory control.
        /// </summary>
        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return dataCheckList;
        }

        bool m_IsReadOnly;
        public bool IsReadOnly
        {
            get { return m_IsReadOnly; }
            set
            {
                m_IsReadOnly = value;
                // Disables the tick and untick buttons; DataCheckList_DoubleClick also reads
                // IsReadOnly and ignores double-clicks while it is set.
                tickAllSimpleButton.Enabled = untickAllSimpleButton.Enabled = !value;
                dataCheckList.IsReadOnly = value;
            }
        }

        #region IInputControl Members (Some are in Inputpanel)

        public bool IsValueRequired { get; set; }

        public bool IsStringValue { get; set; }

        public bool HighlightInactiveItems { get; set; }
        public bool AllowSelectInactiveItems { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<CheckListValue> Value { get; } = new List<CheckListValue>();

        #endregion

        public TDCheckListControl()
        {
            HighlightInactiveItems = true;
            InitializeComponent();
        }

        /// <summary>
        /// Handler for ClearControlEvent, wired in InitializeComponent; it empties both lists
        /// together so their indexes stay aligned.
        /// </summary>
        void TDCheckListControl_ClearControlEvent()
        {
            dataCheckList.Items.Clear();
            Value.Clear();
        }

        /// <summary>
        /// Turned off during programmatic bulk checks so ItemChecking refuses inactive items
        /// without showing a message box.
        /// </summary>
        bool m_ShowWarningMessage = true;

        void OnItemCheckedChanged()
        {
            // When m_EventsEnabled is false, neither ItemCheckedChanged nor the value-changed
            // notification fires.
            if (!m_EventsEnabled)
                return;

            ItemCheckedChanged?.Invoke(this, new EventArgs());
            NotifyValueChanged(this);
        }

        private void ValueCheckedList_SelectedValueChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(this);
        }

        private void DataCheckList_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // A null DataSource means unbound mode, where e.Index also indexes Value; in bound
            // mode there is no Value entry to update.
            if (dataCheckList.DataSource == null)
            {
                Value[e.Index].IsChecked = (e.State == CheckState.Checked);
            }
            OnItemCheckedChanged();
        }

        private void DataCheckList_KeyDown(object sender, KeyEventArgs e)
        {
            NotifyMyKeyDown(e);
        }

        private void DataCheckList_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Skips calls with no item index, and does nothing when highlighting is turned off.
            if (e.Index < 0 || !HighlightInactiveItems)
                return;

            object item = dataCheckList.GetItem(e.Index);
            if (GlobalTools.GetBool(this.GetRowValue(item, "IsActive"), true))
                return;

            // Inactive rows are painted with white text on light red, or on the system highlight
            // colour when selected.
            e.Appearance.BackColor = (e.Index == dataCheckList.SelectedIndex)? SystemColors.Highlight : Color.FromArgb(255, 192, 192);
            e.Appearance.ForeColor = Color.White;
        }

        bool m_IsUpdating = false;

        /// <summary>
        /// Rules apply in this order: during BeginUpdate/EndUpdate nothing is checked or cancelled;
        /// a disabled control cancels every change; AllowSelectInactiveItems allows everything;
        /// unchecking is always allowed; an inactive item is refused only while
        /// HighlightInactiveItems is true.
        /// </summary>
        private void DataCheckList_ItemChecking(object sender, ItemCheckingEventArgs e)
        {
            if (m_IsUpdating)
                return;

            if (!this.Enabled)
            {
                e.Cancel = true;
                return;
            }

            if (AllowSelectInactiveItems)
                return;

            object item = dataCheckList.GetItem(e.Index);
            if (item == null || e.NewValue != CheckState.Checked)
                return;

            bool isActive = GlobalTools.GetBool(this.GetRowValue(item, "IsActive"), true);
            if (!HighlightInactiveItems || isActive)
                return;

            if (m_ShowWarningMessage)
            {
                // The label uses Description and falls back to Code when Description is null;
                // interpolation turns a null result into an empty string.
                string code = $"{this.GetRowValue(item, "Description") ?? this.GetRowValue(item, "Code")}";

                // No box is shown while InitFlag is set, but the change is still cancelled below.
                if (!InitFlag)
                {
                    MessageBox.Show(string.Format("Inactive item {0} can not be selected.", string.IsNullOrEmpty(code) ? "" : "( " + code + " )"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Cancellation happens even when the warning is suppressed, so CheckAll leaves
            // inactive items unchecked under the default settings.
            e.Cancel = true;
        }

        private void TickAllSimpleButton_Click(object sender, EventArgs e)
        {
            // While disabled the buttons change nothing, but the click is still forwarded to the
            // control.
            if (this.Enabled)
            {
                CheckAll();
            }
            InvokeOnClick(this, e);
        }

        private void UntickAllSimpleButton_Click(object sender, EventArgs e)
        {
            if (this.Enabled)
            {
                UncheckAll();
            }
            InvokeOnClick(this, e);
        }

        /// <summary>
        /// Only IList sources are filtered, by copying active rows into a new list; any other
        /// source is bound unchanged. With five rows and two inactive, the list shows three, and
        /// item indexes then refer to that filtered list.
        /// </summary>
        private void SetCheckListControlDataSource()
        {
            if (HideInactiveItems && (m_DataSource is System.Collections.IList))
            {
                System.Collections.IList dataSource = (System.Collections.IList)m_DataSource;
               
                var filteredDataSource = new List<object>();
                foreach (object item in dataSource)
                {
                    if (GlobalTools.GetBool(this.GetRowValue(item, "IsActive"), true))
                        filteredDataSource.Add(item);
                }
                dataCheckList.DataSource = filteredDataSource;
            }
            else
                dataCheckList.DataSource = m_DataSource;
        }

        /// <summary>
        /// Setting InitFlag and m_IsUpdating makes ItemChecking skip all its rules until EndUpdate
        /// clears them.
        /// </summary>
        public override void BeginUpdate()
        {
            this.InitFlag = true;
            m_IsUpdating = true;
            base.BeginUpdate();
            dataCheckList.BeginUpdate();
        }

        public override void EndUpdate()
        {
            base.EndUpdate();
            dataCheckList.EndUpdate();
            m_IsUpdating = false;
            this.InitFlag = false;
        }

        #region Method Setter & Getter

        /// <summary>
        /// Thin wrappers over the inner list, addressed by its item index.
        /// </summary>
        public void SetItemChecked(int index, bool value)
        {
            dataCheckList.SetItemChecked(index, value);
        }

        public bool GetItemChecked(int index)
        {
            return dataCheckList.GetItemChecked(index);
        }

        public object GetItemValue(int index)
        {
            return dataCheckList.GetItemValue(index);
        }

        public string GetItemText(int index)
        {
            return dataCheckList.GetItemText(index);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Meant for unbound mode, since it indexes Value by list position; it checks the first
        /// entry whose Id matches. BeginUpdate bypasses the inactive-item veto, so an inactive item
        /// can be checked here.
        /// </summary>
        public void Check(CheckListValue val)
        {
            try
            {
                m_ShowWarningMessage = false;
                this.BeginUpdate();
                for (int i = 0; i < dataCheckList.Items.Count; i++)
                {
                    if (Value[i].Id == val.Id)
                    {
                        dataCheckList.SetItemChecked(i, val.IsChecked);
                        Value[i].IsChecked = val.IsChecked;
                        break;
                    }
                }
            }
            finally
            {
                this.EndUpdate();
                this.m_ShowWarningMessage = true;
            }
        }

        /// <summary>
        /// Not wrapped in BeginUpdate, so every change goes through ItemChecking; unchecking is
        /// never refused for inactivity, but a disabled control cancels each change.
        /// </summary>
        public void UncheckAll()
        {
            if (dataCheckList.DataSource == null)
            {
                for (int i = 0; i < dataCheckList.Items.Count; i++)
                {
                    dataCheckList.SetItemChecked(i, false);
                    Value[i].IsChecked = false;
                }
                return;
            }

            for (int i = 0; i < dataCheckList.ItemCount; i++)
            {
                dataCheckList.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// No BeginUpdate here, so ItemChecking still refuses inactive items, silently, unless
        /// AllowSelectInactiveItems is set or HighlightInactiveItems is off.
        /// </summary>
        public void CheckAll()
        {
            try
            {
                m_ShowWarningMessage = false;
                if (dataCheckList.DataSource == null)
                {
                    for (int i = 0; i < dataCheckList.Items.Count; i++)
                    {
                        dataCheckList.SetItemChecked(i, true);
                        Value[i].IsChecked = true;
                    }
                }
                else
                {
                    for (int i = 0; i < dataCheckList.ItemCount; i++)
                    {
                        dataCheckList.SetItemChecked(i, true);
                    }
                }
            }
            finally
            {
                m_ShowWarningMessage = true;
            }
        }

        /// <summary>
        /// Checks every active item and unchecks every inactive one, so the result replaces the
        /// previous selection.
        /// </summary>
        public void CheckActive()
        {
            try
            {
                m_ShowWarningMessage = false;
                if (dataCheckList.DataSource == null)
                {
                    for (int i = 0; i < dataCheckList.Items.Count; i++)
                    {
                        object item = dataCheckList.GetItem(i);
                        bool isActive = GlobalTools.GetBool(this.GetRowValue(item, "IsActive"), true);

                        dataCheckList.SetItemChecked(i, isActive);
                        Value[i].IsChecked = isActive;
                    }
                }
                else
                {
                    for (int i = 0; i < dataCheckList.ItemCount; i++)
                    {
                        object item = dataCheckList.GetItem(i);
                        dataCheckList.SetItemChecked(i, GlobalTools.GetBool(this.GetRowValue(item, "IsActive"), true));
                    }
                }
            }
            finally
            {
                m_ShowWarningMessage = true;
            }
        }

        /// <summary>
        /// Appends to the list and to Value in the same order, which keeps index i meaning the same
        /// item in both.
        /// </summary>
        public void AddValue(CheckListValue val)
        {
            dataCheckList.Items.Add(new CheckedListBoxItem(val.Text, val.IsChecked));
            Value.Add(val);
        }

        public override void Clear()
        {
            if (dataCheckList == null)
                return;

            dataCheckList.Items.Clear();
            Value.Clear();
        }

        #endregion

        /// <summary>
        /// Evaluated lazily, so the checked state is read when the sequence is enumerated.
        /// </summary>
        public IEnumerable<object> GetCheckedItemValues()
        {
            for (int i = 0; i < ItemCount; i++)
            {
                if (GetItemChecked(i))
                    yield return GetItemValue(i);
            }
        }

        public string GetSelectedRefList()
        {
            // With values 3 and 7 checked this yields "~3~7~", and with nothing checked it yields
            // null. The outer tildes let SetSelectedRefList look for "~3~" without matching 13.
            string selRefList = string.Join("~", GetCheckedItemValues());
            return !string.IsNullOrEmpty(selRefList) ? "~" + selRefList + "~" : null;
        }

        public string GetSelectedDisplayList()
        {
            return GetSelectedDisplayList(", ");
        }

        /// <summary>
        /// Joins the texts of checked items in list order, for example "North, South"; with nothing
        /// checked it returns an empty string.
        /// </summary>
        public string GetSelectedDisplayList(string delimeter)
        {
            string selDisplayList = "";
            for (int i = 0; i < dataCheckList.ItemCount; i++)
            {
                if (GetItemChecked(i))
                {
                    if (selDisplayList.Length > 0)
                        selDisplayList += delimeter;
                    selDisplayList += GetItemText(i);
                }
            }
            return selDisplayList;
        }

        /// <summary>
        /// A null or empty list unchecks every item. With "~3~7~" and item values 3, 5 and 7, items
        /// 3 and 7 are checked and 5 is unchecked. BeginUpdate lets inactive items be checked.
        /// </summary>
        public void SetSelectedRefList(string aRefList)
        {
            try
            {
                this.BeginUpdate();
                if (aRefList == null)
                    aRefList = "";
                for (int i = 0; i < dataCheckList.ItemCount; i++)
                {
                    dataCheckList.SetItemChecked(i, (aRefList.Length > 0) ? aRefList.Contains(string.Format("~{0}~",dataCheckList.GetItemValue(i))) : false);
                }
            }
            finally
            {
                this.EndUpdate();
            }
        }

        private void DataCheckList_DoubleClick(object sender, EventArgs e)
        {
            // CheckOnClick already toggles an item on a single click, so a double-click on the
            // check box itself is ignored; only a double-click on the item's text toggles it here.
            if (ViewMode || (IsReadOnly))
                return;
            CheckedListBoxViewInfo vi = dataCheckList.GetViewInfo() as CheckedListBoxViewInfo;
            if (vi == null)
                return;

            Point downPoint = dataCheckList.PointToClient(Control.MousePosition);
            CheckedListBoxViewInfo.CheckedItemInfo itemInfo = vi.GetItemInfoByPoint(downPoint) as CheckedListBoxViewInfo.CheckedItemInfo;
            if (itemInfo == null || itemInfo.Index < 0 || itemInfo.CheckArgs.Bounds.Contains(downPoint))
                return;

            bool newChecked = !dataCheckList.GetItemChecked(itemInfo.Index);
            dataCheckList.SetItemChecked(itemInfo.Index, newChecked);
            // Keeps Value in step in unbound mode; ElementAtOrDefault returns null instead of
            // throwing when Value is shorter than the list.
            if ((dataCheckList.DataSource == null) && Value != null)
            {
                CheckListValue val = Value.ElementAtOrDefault(itemInfo.Index);
                if (val != null)
                    val.IsChecked = newChecked;
            }
        }

        /// <summary>
        /// Re-raises clicks on the inner parts as this control's Click, so a host subscribed to the
        /// control receives them.
        /// </summary>
        private void ButtonsPanel_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }

        private void DataCheckList_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.buttonsPanel = new DevExpress.XtraEditors.PanelControl();
            this.untickAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.separateButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.tickAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.dataCheckList = new RaldaNo.Controls.TDCheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).BeginInit();
            this.buttonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separateButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckList)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.dataCheckList);
            this.valuePanel.Controls.Add(this.buttonsPanel);
            this.valuePanel.Size = new System.Drawing.Size(193, 151);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 151);
            // 
            // buttonsPanel
            // 
            this.buttonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonsPanel.Controls.Add(this.untickAllSimpleButton);
            this.buttonsPanel.Controls.Add(this.separateButtonPanel);
            this.buttonsPanel.Controls.Add(this.tickAllSimpleButton);
            this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonsPanel.Location = new System.Drawing.Point(0, 0);
            this.buttonsPanel.Name = "buttonsPanel";
            this.buttonsPanel.Size = new System.Drawing.Size(193, 16);
            this.buttonsPanel.TabIndex = 2;
            this.buttonsPanel.Click += new System.EventHandler(this.ButtonsPanel_Click);
            // 
            // untickAllSimpleButton
            // 
            this.untickAllSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.untickAllSimpleButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.untickAllSimpleButton.ImageOptions.Image = global::RaldaNo.Controls.Properties.Resources.cleanup16;
            this.untickAllSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.untickAllSimpleButton.Location = new System.Drawing.Point(24, 0);
            this.untickAllSimpleButton.Name = "untickAllSimpleButton";
            this.untickAllSimpleButton.Size = new System.Drawing.Size(16, 16);
            this.untickAllSimpleButton.TabIndex = 1;
            this.untickAllSimpleButton.TabStop = false;
            this.untickAllSimpleButton.Text = "Untick All Items";
            this.untickAllSimpleButton.ToolTip = "Untick All Items";
            this.untickAllSimpleButton.Click += new System.EventHandler(this.UntickAllSimpleButton_Click);
            // 
            // separateButtonPanel
            // 
            this.separateButtonPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.separateButtonPanel.Location = new System.Drawing.Point(16, 0);
            this.separateButtonPanel.Name = "separateButtonPanel";
            this.separateButtonPanel.Size = new System.Drawing.Size(8, 16);
            this.separateButtonPanel.TabIndex = 2;
            // 
            // tickAllSimpleButton
            // 
            this.tickAllSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.tickAllSimpleButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.tickAllSimpleButton.ImageOptions.Image = global::RaldaNo.Controls.Properties.Resources.tick_all_16;
            this.tickAllSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.tickAllSimpleButton.Location = new System.Drawing.Point(0, 0);
            this.tickAllSimpleButton.Name = "tickAllSimpleButton";
            this.tickAllSimpleButton.Size = new System.Drawing.Size(16, 16);
            this.tickAllSimpleButton.TabIndex = 0;
            this.tickAllSimpleButton.TabStop = false;
            this.tickAllSimpleButton.Text = "Tick All Items";
            this.tickAllSimpleButton.ToolTip = "Tick All Items";
            this.tickAllSimpleButton.Click += new System.EventHandler(this.TickAllSimpleButton_Click);
            // 
            // dataCheckList
            // 
            this.dataCheckList.CheckOnClick = true;
            this.dataCheckList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataCheckList.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Standard;
            this.dataCheckList.IsReadOnly = false;
            this.dataCheckList.Location = new System.Drawing.Point(0, 16);
            this.dataCheckList.Name = "dataCheckList";
            this.dataCheckList.Size = new System.Drawing.Size(193, 135);
            this.dataCheckList.TabIndex = 3;
            this.dataCheckList.ItemChecking += new DevExpress.XtraEditors.Controls.ItemCheckingEventHandler(this.DataCheckList_ItemChecking);
            this.dataCheckList.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.DataCheckList_ItemCheck);
            this.dataCheckList.SelectedValueChanged += new System.EventHandler(this.ValueCheckedList_SelectedValueChanged);
            this.dataCheckList.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.DataCheckList_DrawItem);
            this.dataCheckList.Click += new System.EventHandler(this.DataCheckList_Click);
            this.dataCheckList.DoubleClick += new System.EventHandler(this.DataCheckList_DoubleClick);
            this.dataCheckList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataCheckList_KeyDown);
            // 
            // TDCheckListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDCheckListControl";
            this.Size = new System.Drawing.Size(270, 151);
            this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TDCheckListControl_ClearControlEvent);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonsPanel)).EndInit();
            this.buttonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.separateButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataCheckList)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl buttonsPanel;
        private DevExpress.XtraEditors.SimpleButton untickAllSimpleButton;
        private DevExpress.XtraEditors.PanelControl separateButtonPanel;
        private DevExpress.XtraEditors.SimpleButton tickAllSimpleButton;
        /// <summary>
        /// Public, so callers can reach the inner list directly, bypassing this class's handling of
        /// Value.
        /// </summary>
        public TDCheckedListBoxControl dataCheckList;
        #endregion
    }

    /// <summary>
    /// Describes one row in unbound mode: Text is what the list shows, Id is the key Check matches
    /// on, and IsChecked is kept in step with the list by the control.
    /// </summary>
    public class CheckListValue
    {
        public long Id { get; set; }
        public bool IsChecked { get; set; }
        public string Text { get; set; }

        public CheckListValue(long id, string text, bool isChecked)
        {
            this.Id = id;
            this.Text = text;
            this.IsChecked = isChecked;
        }
    }

}
