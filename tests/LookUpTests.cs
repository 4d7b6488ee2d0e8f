/*
 * Drives TDLookUpEdit, TDSearchLookUpEdit and TDLoginControl through their popups and text boxes.
 * Sources are either Fruits, whose third item is inactive, or FruitTable, which holds the same
 * rows as a DataTable, so each rule is checked on objects and rows alike. Popup clicks are written
 * as a 20-pixel header plus 20-pixel rows: 20 + 10 hits the first row, 20 + 20 + 10 the second and
 * 20 + 40 + 10 the inactive third.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class LookUpTests
    {
        static List<Item> Fruits() => new List<Item>
        {
            new Item { Id = 1, Description = "Red apple", Code = "RA" },
            new Item { Id = 2, Description = "Green pear", Code = "GP" },
            new Item { Id = 3, Description = "Pear green", Code = "PG", IsActive = false },
        };

        /// <summary>
        /// Holds the same rows as Fruits, with IsActive typed as bool so the inactive check also
        /// applies to rows.
        /// </summary>
        static DataTable FruitTable()
        {
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Description");
            table.Columns.Add("Code");
            table.Columns.Add("IsActive", typeof(bool));
            foreach (var item in Fruits()) table.Rows.Add(item.Id, item.Description, item.Code, item.IsActive);
            return table;
        }

        /// <summary>
        /// Shows the edit on a 700 by 500 form, displaying Description with Id as the key.
        /// </summary>
        static TDLookUpEdit LookUp(object dataSource)
        {
            var edit = Ui.Show(new TDLookUpEdit { DisplayMember = "Description", ValueMember = "Id" }, 700, 500);
            edit.DataSource = dataSource;
            return edit;
        }

        /// <summary>
        /// The popup grid is searched for on the edit's form rather than inside the edit.
        /// </summary>
        static GridControl PopupGrid(Control edit) => Ui.All(edit.FindForm()).OfType<GridControl>().First();

        static int PopupRows(Control edit) => ((DevExpress.XtraGrid.Views.Base.ColumnView)PopupGrid(edit).MainView).RowCount;

        [Fact]
        public void LookUpSelectsRowsByKeyAndDropsMissingKeys() => Ui.Run(() =>
        {
            int sourceChanges = 0;
            var edit = Ui.Show(new TDLookUpEdit { DisplayMember = "Description", ValueMember = "Id" }, 700, 500);
            edit.DataSourceChanged += () => sourceChanges++;
            edit.DataSource = Fruits();
            Assert.Equal(1, sourceChanges);

            // Setting CurrentIdValue selects the row with that Id, exposing the item, its other
            // fields and its display text.
            edit.CurrentIdValue = 2;
            Assert.Equal(2, ((Item)edit.SelectedObject).Id);
            Assert.Equal("GP", edit.GetCurrentRowFieldValue("Code"));
            Assert.Equal("Green pear", edit.TextValue);
            Assert.False(edit.IsEmpty);

            // A key with no row becomes null by default. With RaiseExceptionForMissingValue it
            // throws NoDataException instead.
            edit.EditValue = 99;
            Assert.Null(edit.EditValue);
            Assert.True(edit.IsEmpty);
            edit.RaiseExceptionForMissingValue = true;
            Assert.Throws<NoDataException>(() => edit.EditValue = 99);

            edit.DataSource = FruitTable();
            // SelectRowField selects by any column: Code GP maps to Id 2.
            edit.SelectRowField("Code", "GP");
            Assert.Equal(2, edit.CurrentIdValue);
            Assert.Equal("Green pear", edit.GetCurrentRowFieldValue("Description"));

            int changes = 0;
            edit.ValueChangedEvent += s => changes++;
            // The clear button empties the value with exactly one change notification.
            edit.Find<SimpleButton>().PerformClick();
            Assert.Null(edit.EditValue);
            Assert.Equal(1, changes);
        });

        [Fact]
        public void PickedRowBecomesTheValueButAnInactiveOneIsRefused() => Ui.Run(() =>
        {
            var edit = LookUp(Fruits());
            int changes = 0;
            edit.ValueChangedEvent += s => changes++;
            var box = edit.Find<TextBox>();
            // Typing opens the popup, and Escape closes it without choosing a row.
            Input.Type(box, "g");
            Assert.True(edit.Find<TDGridLookUpEdit>().IsPopupOpen);
            var grid = PopupGrid(edit);
            Input.Key(box, Keys.Escape);

            edit.Find<TDGridLookUpEdit>().ShowPopup();
            // Clicking the second row picks Green pear, Id 2, with one change.
            Input.Click(grid, 10, 20 + 20 + 10);
            Assert.Equal(2, edit.CurrentIdValue);
            Assert.Equal(1, changes);

            edit.Find<TDGridLookUpEdit>().ShowPopup();
            // The third row is inactive. Clicking it brings up a message containing "Error", and
            // both the value and the change count stay the same.
            var message = Input.AnswerMessageBox(() => Input.Click(grid, 10, 20 + 40 + 10));
            Assert.Contains("Error", message);
            Assert.Equal(2, edit.CurrentIdValue);
            Assert.Equal(1, changes);

            // HideInactiveItems drops the inactive row from the popup, leaving two.
            edit.HideInactiveItems = true;
            edit.Find<TDGridLookUpEdit>().ShowPopup();
            Assert.Equal(2, PopupRows(edit));
        });

        [Fact]
        public void BackColourShowsMandatoryAndInactiveValues() => Ui.Run(() =>
        {
            var edit = LookUp(Fruits());
            // Empty and mandatory shows Wheat, and an inactive item shows the colour 255, 192,
            // 192. An active item returns to Wheat while the edit stays mandatory.
            edit.IsMandatory = true;
            edit.EditValue = null;
            Assert.Equal(Color.Wheat, edit.LookUpEditBackColor);
            edit.EditValue = 3;
            Assert.True(edit.InactiveItemSelected);
            Assert.Equal(Color.FromArgb(255, 192, 192), edit.LookUpEditBackColor);
            edit.EditValue = 1;
            Assert.Equal(Color.Wheat, edit.LookUpEditBackColor);
        });

        [Theory]
        [InlineData(PopupFilterMode.Contains, false, 2)]
        [InlineData(PopupFilterMode.Contains, true, 2)]
        [InlineData(PopupFilterMode.StartsWith, true, 1)]
        public void MultiColumnSearchKeepsRowsWhereEachWordIsFound(PopupFilterMode mode, bool multiColumn, int rows) => Ui.Run(() =>
        {
            var edit = LookUp(Fruits());
            edit.AddColumn("codeColumn", "Code", "Code", 1);
            edit.MultiColumnSearch = multiColumn;
            edit.PopupFilterMode = mode;
            Input.Type(edit.Find<TextBox>(), multiColumn ? "pe p" : "pe");
            Assert.Equal(rows, PopupRows(edit));
            Assert.Null(edit.EditValue);
        });

        [Fact]
        public void PopupPaintsTheFocusedRowInactiveCellsAndTheMatchedText() => Ui.Run(() =>
        {
            var edit = LookUp(Fruits());
            edit.AddColumn("codeColumn", "Code", "Code", 1);
            edit.MultiColumnSearch = true;
            Input.Type(edit.Find<TextBox>(), "pe");
            var grid = PopupGrid(edit);
            using (var bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                int Pixel(int x, int y) => bitmap.GetPixel(x, y).ToArgb();
                // In the focused first row the right edge uses the highlight colour. In the second
                // row the left edge is 255, 192, 192 and the right edge the window colour, and a
                // Gold pixel must appear along its middle.
                Assert.Equal(SystemColors.Highlight.ToArgb(), Pixel(grid.Width - 3, 20 + 10));
                Assert.Equal(Color.FromArgb(255, 192, 192).ToArgb(), Pixel(1, 20 + 20 + 2));
                Assert.Equal(SystemColors.Window.ToArgb(), Pixel(grid.Width - 3, 20 + 20 + 10));
                Assert.Contains(Enumerable.Range(0, grid.Width).Select(x => Pixel(x, 20 + 20 + 10)), p => p == Color.Gold.ToArgb());
            }
        });

        [Fact]
        public void PopupWidensToItsFittedColumns() => Ui.Run(() =>
        {
            // Sixty-character values make the fitted columns wider than the edit. Each column is
            // still expected to stay at or under 150 pixels, and the popup container must be
            // exactly as wide as the column widths plus 8 each.
            var edit = LookUp(new List<Item> { new Item { Id = 1, Description = new string('w', 60), Code = new string('c', 60) } });
            edit.AddColumn("codeColumn", "Code", "Code", 1);
            edit.AddColumn("idColumn", "Id", "Identifier of the row", 2);
            var lookUp = edit.Find<TDGridLookUpEdit>();
            lookUp.ShowPopup();
            var columns = edit.LookUpEditGridColumns.Cast<GridColumn>().ToList();
            Assert.All(columns, c => Assert.True(c.Width <= 150));
            int expected = columns.Sum(c => c.Width + 8);
            Assert.True(expected > lookUp.Width);
            Assert.Equal(expected, PopupGrid(edit).Parent.Width);
        });

        [Fact]
        public void SearchLookUpFollowsTheSameValueRulesOverATable() => Ui.Run(() =>
        {
            var edit = Ui.Show(new TDSearchLookUpEdit { DisplayMember = "Description", ValueMember = "Id" }, 700, 500);
            edit.DataSource = FruitTable();
            // Text can be shown without a value: the search edit keeps "Pick a fruit" as TextValue
            // yet reports empty.
            edit.TextValue = "Pick a fruit";
            Assert.Equal("Pick a fruit", edit.TextValue);
            Assert.True(edit.IsEmpty);

            edit.CurrentIdValue = 2;
            Assert.Equal("GP", ((DataRow)edit.SelectedObject)["Code"]);
            Assert.Equal("Green pear", edit.TextValue);
            edit.EditValue = 42;
            Assert.Null(edit.EditValue);
            edit.RaiseExceptionForMissingValue = true;
            Assert.Throws<NoDataException>(() => edit.EditValue = 42);

            edit.SelectRowField("Code", "RA");
            Assert.Equal(1, edit.CurrentIdValue);
            Assert.Equal("Red apple", edit.GetCurrentRowFieldValue("Description"));

            edit.ShowPopup();
            // Clicking the inactive third row raises a message and keeps Id 1. A later click on
            // the second row then sets Id 2.
            var message = Input.AnswerMessageBox(() => Input.Click(PopupGrid(edit), 10, 20 + 40 + 10));
            Assert.NotNull(message);
            Assert.Equal(1, edit.CurrentIdValue);
            edit.ShowPopup();
            Input.Click(PopupGrid(edit), 10, 20 + 20 + 10);
            Assert.Equal(2, edit.CurrentIdValue);

            edit.CurrentIdValue = 1;
            edit.ShowPopup();
            // Typing "een p" leaves one popup row, and clicking it selects Id 2, Green pear.
            Input.Type(edit.Find<TextBox>(), "een p");
            Assert.Equal(1, PopupRows(edit));
            Input.Click(PopupGrid(edit), 10, 20 + 10);
            Assert.Equal(2, edit.CurrentIdValue);
            Assert.Equal("Green pear", edit.TextValue);

            var fruits = Fruits();
            // A null Code is read back as an empty string rather than null.
            fruits[0].Code = null;
            edit.DataSource = fruits;
            edit.CurrentIdValue = 1;
            Assert.Equal("", edit.GetCurrentRowFieldValue("Code"));
        });

        [Fact]
        public void LoginControlFillsUserListsDatabasesAndAnswersEnter() => Ui.Run(() =>
        {
            var login = Ui.Show(new TDLoginControl(), 700, 500);
            // The control starts 120 pixels high with the database list hidden.
            Assert.Equal(120, login.Height);
            // Only non-look-up text edits are kept. As the typed values show, the first is the
            // password box and the second the user name.
            var boxes = Ui.All(login).OfType<TextEdit>().Where(e => !(e is GridLookUpEditBase)).Select(e => e.Find<TextBox>()).ToList();
            Input.Type(boxes[1], "anna");
            Input.Type(boxes[0], "secret");
            Assert.Equal("anna", login.User.Name);
            Assert.Equal("secret", login.User.Pass);
            Assert.Equal('*', boxes[0].PasswordChar);
            Assert.False(login.DatabaseListVisible || login.Find<TDLookUpEdit>().Visible);
            // The password box's bottom edge must fit inside the control's client area.
            Assert.True(login.PointToClient(boxes[0].PointToScreen(new Point(0, boxes[0].Height))).Y <= login.ClientSize.Height);

            // A database list shows the look-up, grows the control to 160 and selects the first
            // database. Hiding the list shrinks the control back to 120.
            login.DatabaseList = new List<MenuDatabase> { new MenuDatabase { Id = 7, Name = "Main" }, new MenuDatabase { Id = 8, Name = "Test" } };
            Assert.Equal(160, login.Height);
            Assert.Equal(7, login.SelectedDatabase.Id);
            Assert.Equal("Main", login.Find<TDLookUpEdit>().TextValue);
            login.DatabaseListVisible = false;
            Assert.Equal(120, login.Height);

            int enters = 0;
            login.EnterButtonClickEvent += (s, e) => enters++;
            // Return in the password box raises EnterButtonClickEvent once. CheckUser then passes,
            // and the user id is expected to be -1.
            Input.Key(boxes[0], Keys.Return);
            Assert.Equal(1, enters);
            Assert.True(login.CheckUser());
            Assert.Equal(-1, login.User.Id);

            // UserName, UserPass and DatabaseList set before showing are carried into User and the
            // database selection once the control is shown.
            var saved = new TDLoginControl { UserName = "bob", UserPass = "pw", DatabaseList = new List<MenuDatabase> { new MenuDatabase { Id = 9, Name = "Saved" } } };
            Ui.Show(saved, 700, 500);
            Assert.Equal(("bob", "pw"), (saved.User.Name, saved.User.Pass));
            Assert.Equal(9, saved.SelectedDatabase.Id);
            Assert.Equal(160, saved.Height);
        });
    }
}
