/*
 * Checks TDGridControl and TDGridView. The tests cover the view a new grid creates and its option
 * defaults, and how date formats change once the grid is shown. They also cover the delayed
 * focused-row notification, the row cache and focus across RefreshData, the empty-grid text, the
 * find panel and the rules form. Grids are mostly built through Grid, which adds one visible
 * Description column, sets the source and then shows the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class GridTests
    {
        /// <summary>
        /// Rows are numbered from 1 with the descriptions Row 1, Row 2 and so on.
        /// </summary>
        static List<Item> Rows(int count) =>
            Enumerable.Range(1, count).Select(i => new Item { Id = i, Description = "Row " + i }).ToList();

        static (TDGridControl grid, TDGridView view) Grid(object dataSource)
        {
            var grid = new TDGridControl { Dock = DockStyle.Fill };
            var view = (TDGridView)grid.MainView;
            view.Columns.Add(new GridColumn { Name = "descriptionColumn", FieldName = "Description", Caption = "Description", Visible = true });
            grid.DataSource = dataSource;
            Ui.Show(grid);
            return (grid, view);
        }

        [Fact]
        public void GridGetsATDGridViewWithItsOptionDefaultsAndDateFormatsFromSettings() => Ui.Run(() =>
        {
            var grid = new TDGridControl();
            var view = Assert.IsType<TDGridView>(grid.MainView);
            Assert.False(view.OptionsBehavior.Editable);
            Assert.True(view.OptionsView.ShowFooter);
            Assert.True(view.OptionsMenu.EnableFooterMenu);

            view.Name = "ordersView";
            var dateItem = new RepositoryItemDateEdit { Name = "dateItem" };
            var column = new GridColumn { Name = "dateColumn", FieldName = "When", ColumnEdit = dateItem, Visible = true };
            column.DisplayFormat.FormatType = FormatType.DateTime;
            column.DisplayFormat.FormatString = "d";
            view.Columns.Add(column);
            grid.DataSource = new[] { new { When = new DateTime(2024, 5, 6) } }.ToList();
            Ui.Show(grid);
            // After showing, the column's "d" format becomes yyyy.MM.dd, and the date repository
            // item's format and mask become dd.MM.yy.
            Assert.Equal("yyyy.MM.dd", column.DisplayFormat.FormatString);
            Assert.Equal("dd.MM.yy", dateItem.DisplayFormat.FormatString);
            Assert.Equal("dd.MM.yy", dateItem.EditMask);
        });

        [Fact]
        public void FocusMovesInABurstRaiseOneFocusedRowChangedOnTheUiThread() => Ui.Run(() =>
        {
            var (grid, view) = Grid(Rows(5));
            Ui.Pump(400);
            var events = new List<(int prev, int focused, Thread thread)>();
            // The handler records the thread as well, so the test can check that the event arrives
            // on the test thread.
            view.FocusedRowChanged += (s, e) => events.Add((e.PrevFocusedRowHandle, e.FocusedRowHandle, Thread.CurrentThread));
            // Three quick focus moves raise nothing at once. After the wait, one event arrives
            // with previous 2 and focused 3, so only the burst's last step is reported.
            view.FocusedRowHandle = 1;
            view.FocusedRowHandle = 2;
            view.FocusedRowHandle = 3;
            Assert.Empty(events);
            Ui.Pump(500);
            Assert.Equal((2, 3, Thread.CurrentThread), Assert.Single(events));
        });

        [Fact]
        public void RefreshDataKeepsTheFocusedPositionOrTakesTheLastRow() => Ui.Run(() =>
        {
            var rows = Rows(5);
            var (grid, view) = Grid(rows);
            view.FocusedRowHandle = 3;
            // GetRowCached returns the source row and keeps returning it after the list slot is
            // replaced, until RefreshData reloads. A negative handle gives null.
            var cached = view.GetRowCached(3);
            Assert.Same(rows[3], cached);
            rows[3] = new Item { Id = 40 };
            Assert.Same(cached, view.GetRowCached(3));
            Assert.Null(view.GetRowCached(-1));

            // Refreshing with five rows keeps focus on handle 3 and picks up the replaced item.
            view.RefreshData();
            Assert.Equal(3, view.FocusedRowHandle);
            Assert.Same(rows[3], view.GetRowCached(3));
            // Removing three rows from index 2 leaves two rows, so focus falls back to the last
            // one, handle 1. IsRefreshing is false again afterwards.
            rows.RemoveRange(2, 3);
            view.RefreshData();
            Assert.Equal(1, view.FocusedRowHandle);
            Assert.False(view.IsRefreshing);
        });

        [Fact]
        public void EmptyGridShowsTextEmptyForegroundAndFindEditFilters() => Ui.Run(() =>
        {
            var (grid, view) = Grid(new List<Item>());
            // The empty text is checked by searching the rendered grid for any DarkGray pixel.
            view.TextEmptyForeground = "No rows";
            using (var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                var darkGray = System.Drawing.Color.DarkGray.ToArgb();
                Assert.Contains(Enumerable.Range(0, grid.Width).SelectMany(x => Enumerable.Range(0, grid.Height).Select(y => bitmap.GetPixel(x, y).ToArgb())), p => p == darkGray);
            }

            // Of twelve rows, Row 1 and Row 10 to Row 12 contain "Row 1", which gives the four
            // rows left after the find filter.
            grid.DataSource = Rows(12);
            view.FocusFindEdit();
            Ui.Pump();
            var find = grid.Find<TextBox>();
            Assert.True(find.Focused);
            find.Text = "Row 1";
            Assert.Equal(4, view.RowCount);
        });

        [Fact]
        public void ShowGridRulesListsTheRulesWithoutTheMinMaxMenuItem() => Ui.Run(() =>
        {
            var view = new TDGridView();
            view.GridRuleList.Add(new GridRule("A > 0", "A must be positive"));
            view.GridRuleList.Add(new GridRule("B != ''", "B is required"));
            int rows = -1;
            List<object> tags = null;
            // A timer polls every 100 ms for the rules form, reads its row count, opens and
            // suppresses its context menu, and closes the form. ShowGridRules is expected to
            // return only after that.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<TDGridViewRulesForm>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                var grid = form.Find<TDGridControl>();
                var rulesView = (GridView)grid.MainView;
                rows = rulesView.RowCount;
                // The menu's item tags are captured and the menu is suppressed. The tags must not
                // include the min-max conditional formatting entry.
                rulesView.PopupMenuShowing += (o, a) => { tags = a.Menu.Items.Select(i => i.Tag).ToList(); a.Allow = false; };
                Input.Click(grid, 10, 30, MouseButtons.Right);
                form.Close();
            };
            timer.Start();
            view.ShowGridRules();
            Assert.Equal(2, rows);
            Assert.DoesNotContain(GridStringId.MenuConditionalFormattingFromMinMax, tags.Cast<GridStringId>());
            Assert.NotEmpty(tags);
        });
    }
}
