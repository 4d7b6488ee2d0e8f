// Stand-in for DevExpress WinForms (no registry serves it here): the grid lookup editors, whose
// drop-down is a grid of the DataSource rows; the value is the picked row's ValueMember and the
// text its DisplayMember. Only the members RaldaNo.Controls uses.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Grid lookup editors whose drop-down is a GridControl over the DataSource rows. The
    /// repository item holds the data, ValueMember and DisplayMember, and builds one view and one
    /// grid on first use. GridLookUpEditBase maps EditValue to a row and its text, filters the view
    /// as the user types, and takes the focused row's key when the popup closes. Picking a row in
    /// the view closes the owner's popup.
    /// </summary>
    public class RepositoryItemGridLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        GridView view;
        GridControl grid;

        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; View.RefreshData(); Changed(); }
        }

        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        /// <summary>
        /// PopupFilterMode, BestFitMode, ShowDropDown and ImmediatePopup are only stored in this
        /// stub, whereas DevExpress acts on them.
        /// </summary>
        public PopupFilterMode PopupFilterMode { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ImmediatePopup { get; set; }

        public GridView View
        {
            get
            {
                if (view == null) View = (GridView)CreateViewInstance();
                return view;
            }
            set
            {
                view = value;
                view.Owner = this;
                view.RowPicked += _ => (OwnerEdit as PopupBaseEdit)?.ClosePopup();
                if (grid != null) grid.MainView = view;
            }
        }

        protected virtual ColumnView CreateViewInstance() => new GridView();
        protected virtual GridControl CreateGrid() => new GridControl();

        /// <summary>The drop-down grid, made once by CreateGrid, showing View.</summary>
        internal GridControl Grid
        {
            get
            {
                if (grid != null) return grid;
                grid = CreateGrid();
                grid.IsLookupPopup = true;
                grid.MainView = View;
                return grid;
            }
        }

        IList Rows => XtraGrid.Rows.List(dataSource);

        internal int GetIndexByKeyValue(object keyValue)
        {
            var rows = Rows;
            for (int i = 0; i < rows.Count; i++)
                if (XtraGrid.Rows.KeyEquals(XtraGrid.Rows.Value(rows[i], ValueMember), keyValue)) return i;
            return -1;
        }

        public object GetRowByKeyValue(object keyValue) => GetIndexByKeyValue(keyValue) is int i && i >= 0 ? Rows[i] : null;

        internal object KeyOf(object row) => XtraGrid.Rows.Value(row, ValueMember);

        internal string GetDisplayText(object keyValue) => $"{XtraGrid.Rows.Value(GetRowByKeyValue(keyValue), DisplayMember)}";
    }

    public class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase
    {
        /// <summary>
        /// SearchMode is only stored here, whereas in DevExpress it selects how typing searches the
        /// rows.
        /// </summary>
        public GridLookUpSearchMode SearchMode { get; set; }
    }

    /// <summary>
    /// This class adds nothing in this stub, so it behaves as the grid lookup, without the find
    /// panel that DevExpress shows in its drop-down.
    /// </summary>
    public class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase { }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Repository;

    /// <summary>
    /// Typing filters the drop-down rows by the view's lookup display filter; a row clicked, or
    /// the focused row on Enter, becomes the value.
    /// </summary>
    public class GridLookUpEditBase : PopupBaseEdit
    {
        string autoSearchText = "";

        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;

        /// <summary>The row's display text, or NullText while no row is selected.</summary>
        public override string Text
        {
            get => FormatValue(EditValue) is string text && text.Length > 0 ? text : Properties.NullText ?? "";
            set { }
        }

        public string AutoSearchText
        {
            get => autoSearchText;
            set
            {
                autoSearchText = value ?? "";
                Properties.View.SetLookupFilter(autoSearchText, Properties.DisplayMember);
            }
        }

        public object GetSelectedDataRow() => Properties.GetRowByKeyValue(EditValue);

        protected override string FormatValue(object value) => Properties.GetDisplayText(value);

        protected override object ParseText(string text) => EditValue;

        protected override Control PopupControl => Properties.Grid;

        protected override Size PopupSize => new Size(Math.Max(Width, Properties.PopupFormSize.Width), Math.Max(Properties.PopupFormSize.Height, 100));

        protected override void OnPopupShown()
        {
            var view = Properties.View;
            view.TopRow = 0;
            view.FocusedRowHandle = view.GetRowHandle(Properties.GetIndexByKeyValue(EditValue));
        }

        protected override object PopupValue =>
            Properties.View.FocusedRowHandle >= 0 ? Properties.KeyOf(Properties.View.GetRow(Properties.View.FocusedRowHandle)) : EditValue;

        protected override void ClosePopup(bool accept)
        {
            base.ClosePopup(accept);
            if (AutoSearchText.Length > 0) AutoSearchText = "";
            ShowText();
        }

        protected override void MovePopupFocus(int delta)
        {
            var view = Properties.View;
            view.FocusedRowHandle = Math.Max(0, Math.Min(view.RowCount - 1, view.FocusedRowHandle + delta));
        }

        /// <summary>A typed character or Backspace changes the search text, which then filters the rows.</summary>
        protected override void OnBoxKeyPress(KeyPressEventArgs e)
        {
            if (Properties.ReadOnly || e.KeyChar == 27 || e.KeyChar == 13) return;
            string text = box.SelectionLength > 0 ? box.Text.Remove(box.SelectionStart, box.SelectionLength) : AutoSearchText;
            text = e.KeyChar == '\b' ? (text.Length > 0 ? text.Substring(0, text.Length - 1) : "") : text + e.KeyChar;
            e.Handled = true;
            ProcessFindItem(new KeyPressHelper(text), e.KeyChar);
            box.Text = AutoSearchText;
            box.SelectionStart = box.Text.Length;
        }

        protected virtual void ProcessFindItem(KeyPressHelper helper, char pressedKey)
        {
            AutoSearchText = helper.Text;
            int handle = FindItem(helper.Text, 0);
            var view = Properties.View;
            if (handle < 0 || handle >= view.RowCount) return;
            view.FocusedRowHandle = handle;
            EditValue = Properties.KeyOf(view.GetRow(handle));
        }

        /// <summary>The first row from startIndex whose display text starts with the text.</summary>
        protected virtual int FindItem(string text, int startIndex)
        {
            var view = Properties.View;
            for (int i = startIndex; i < view.RowCount; i++)
                if ($"{view.GetRowCellValue(i, Properties.DisplayMember)}".StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return i;
            return -1;
        }
    }

    public class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }

    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
    }
}
