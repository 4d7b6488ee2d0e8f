/*
 * Hosts a grid inside a user control and turns grid input into delegate calls. A double-click or
 * Return on a row with a non-negative handle reports that row's object through OnObjectSelected,
 * Escape raises OnPopupClose, and the grid's Enter and Leave raise OnFocusEnter and OnFocusLeave.
 * DataSource, DisplayMember and ValueMember write straight through to the grid, with the two
 * member names bound to columns by position, and GridColumnCollection can replace the whole column
 * set.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace RaldaNo.Controls
{
    public partial class PredictivePopup : UserControl
    {
        /// <summary>
        /// These are plain fields, so assigning with = replaces any earlier handler; each one is
        /// null-checked before it is called, so leaving one unset just drops that notification.
        /// </summary>
        public ObjectSelectedDelegate OnObjectSelected;
        public FocusLeaveDelegate OnFocusLeave;
        public FocusEnterDelegate OnFocusEnter;
        public PopupCloseDelegate OnPopupClose;

        public object DataSource
        {
            get => gridControl.DataSource;
            set
            {
                // BeginUpdate and EndUpdate bracket the assignment, so the grid repaints once
                // after the new source is bound.
                gridControl.BeginUpdate();
                gridControl.DataSource = value;
                gridControl.EndUpdate();
            }
        }

        /// <summary>
        /// True when focus is on the user control itself or on its inner grid.
        /// </summary>
        public bool IsFocused => Focused || gridControl.Focused;

        private string m_DisplayMember;
        public string DisplayMember
        {
            get => m_DisplayMember;

            set
            {
                m_DisplayMember = value;
                gridView.BeginUpdate();
                // Column 1 is the display column: the designer's Description column, or the second
                // column added after GridColumnCollection replaces the set. This needs at least
                // two columns to exist.
                gridView.Columns[1].FieldName = value;
                gridView.EndUpdate();
            }
        }

        private string m_ValueMember;
        public string ValueMember
        {
            get => m_ValueMember;
            set
            {
                m_ValueMember = value;
                gridView.BeginUpdate();
                // Column 0 carries the value field; in the designer layout it is the hidden Id
                // column.
                gridView.Columns[0].FieldName = value;
                gridView.EndUpdate();
            }
        }

        public GridColumnCollection GridColumnCollection
        {
            set
            {
                // A null or empty collection leaves the current columns in place.
                if (value == null || value.Count <= 0)
                {
                    return;
                }

                gridView.BeginInit();
                gridView.OptionsView.ShowColumnHeaders = true;
                gridView.Columns.Clear();
                // Only the name, field, caption, visible index and width are copied; every other
                // setting becomes AddColumn's read-only, non-focusable default.
                foreach (GridColumn column in value)
                {
                    AddColumn(column.Name, column.FieldName, column.Caption, column.VisibleIndex, column.Width);
                }
                gridView.EndInit();
            }
        }

        public PredictivePopup()
        {
            InitializeComponent();
        }

        private void AddColumn(string columnName, string fieldName, string columnCaption, int visibleIndex, int? columnWidth)
        {
            // A name already in the view is skipped, so when the incoming collection has a
            // duplicate name, only its first column is kept.
            if (gridView.Columns.Contains(gridView.Columns.ColumnByName(columnName)))
                return;

            // A visible index of -1 or lower hides the column; for example, -1 gives Visible =
            // false.
            var column = new GridColumn
            {
                Name = columnName,
                FieldName = fieldName,
                Caption = columnCaption,
                VisibleIndex = visibleIndex,
                Visible = visibleIndex > -1
            };
            column.OptionsColumn.AllowEdit = false;
            if (columnWidth != null)
                column.Width = columnWidth.Value;
            else
                column.BestFit();
            column.OptionsColumn.AllowFocus = false;
            column.OptionsColumn.ReadOnly = true;
            column.OptionsColumn.AllowGroup = DefaultBoolean.False;
            gridView.Columns.Add(column);
        }

        private void NotifyObjectSelected(object selectedObject)
        {
            OnObjectSelected?.Invoke(selectedObject);
        }

        private void NotifyPopupClose()
        {
            OnPopupClose?.Invoke();
        }

        public void SetFocus()
        {
            gridControl.Focus();
        }

        private void GridView_DoubleClick(object sender, EventArgs e)
        {
            if (gridView.FocusedRowHandle >= 0)
            {
                NotifyObjectSelected(gridView.GetRow(gridView.FocusedRowHandle));
            }
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // As with a double-click, negative row handles are not reported.
                if (gridView.FocusedRowHandle >= 0)
                    NotifyObjectSelected(gridView.GetRow(gridView.FocusedRowHandle));
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape only raises the close notification; the popup does not hide itself here.
                NotifyPopupClose();
            }
        }

        private void GridControl_Leave(object sender, EventArgs e)
        {
            OnFocusLeave?.Invoke();
        }

        private void GridControl_Enter(object sender, EventArgs e)
        {
            OnFocusEnter?.Invoke();
        }

        private void GridControl_Click(object sender, EventArgs e)
        {
            // Re-raises the grid's click as this user control's Click, so handlers attached to the
            // popup also see clicks on the grid.
            this.InvokeOnClick(this, e);
        }
    }
}
