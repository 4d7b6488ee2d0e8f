/*
 * Drives TDCheckListControl and TDDelimitedValuesEditControl through the Ui and Input helpers,
 * clicking at pixel positions and answering message boxes, then checks the checked items, the
 * delimited value strings and the events that follow. The check-list tests share one bound list of
 * three items, the third inactive. The delimited-values tests open the popup and read its
 * CheckedListBox.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class CheckListTests
    {
        /// <summary>
        /// Height of one list row in pixels, which the clicks rely on: y = Row / 2 = 9 hits item 0,
        /// Row + Row / 2 = 27 hits item 1, and 2 * Row + Row / 2 = 45 hits item 2.
        /// </summary>
        const int Row = 18;

        /// <summary>
        /// Alpha (1) and Beta (2) are the active items; Gamma (3) is inactive, and the tests use it
        /// for the tint, the refusal and the hiding checks.
        /// </summary>
        static TDCheckListControl BoundList()
        {
            var control = Ui.Show(new TDCheckListControl { DisplayMember = "Description", ValueMember = "Id" });
            control.DataSource = new List<Item>
            {
                new Item { Id = 1, Description = "Alpha" },
                new Item { Id = 2, Description = "Beta" },
                new Item { Id = 3, Description = "Gamma", IsActive = false },
            };
            Ui.Pump();
            return control;
        }

        [Fact]
        public void BoundListChecksByClickAndButtonsAndReadsReferenceLists() => Ui.Run(() =>
        {
            var control = BoundList();
            var list = control.dataCheckList;
            int values = 0;
            // Checking an item from code raises ValueChangedEvent exactly once.
            control.ValueChangedEvent += s => values++;
            control.SetItemChecked(1, true);
            Assert.Equal(1, values);
            int changes = 0;
            // Subscribed only after the coded check, so this counter sees just the click below.
            control.ItemCheckedChanged += (s, e) => changes++;

            Input.Click(list, 60, Row / 2);
            Assert.True(control.GetItemChecked(0));
            Assert.Equal(1, changes);

            // Tick-all checks only the active items, so the reference list holds 1 and 2 and
            // leaves out Gamma (3). Each id is followed by a "~", and the list also starts with
            // one.
            control.Find<SimpleButton>("tickAllSimpleButton").PerformClick();
            Assert.Equal("~1~2~", control.GetSelectedRefList());
            control.Find<SimpleButton>("untickAllSimpleButton").PerformClick();
            Assert.True(control.IsEmpty);
            // With nothing checked, the reference list is null and not an empty "~~" string.
            Assert.Null(control.GetSelectedRefList());

            // Setting the reference list from code can check inactive Gamma, which a click cannot.
            // The display list joins the descriptions with ", ".
            control.SetSelectedRefList("~1~3~");
            Assert.Equal("~1~3~", control.GetSelectedRefList());
            Assert.Equal("Alpha, Gamma", control.GetSelectedDisplayList());
            Assert.True(control.InactiveItemSelected);
            // CheckActive moves from {1, 3} to {1, 2}: the inactive item is unchecked and every
            // active one is checked.
            control.CheckActive();
            Assert.Equal("~1~2~", control.GetSelectedRefList());
        });

        [Fact]
        public void InactiveItemsAreTintedRefusedWithMessageAndHidden() => Ui.Run(() =>
        {
            var control = BoundList();
            var list = control.dataCheckList;
            using (var bitmap = new Bitmap(list.Width, list.Height))
            {
                list.DrawToBitmap(bitmap, new Rectangle(Point.Empty, list.Size));
                // The inactive row 2 is painted in the tint (255, 192, 192), while the active row
                // 1 keeps the window colour. Both are sampled 5 pixels in from the right edge.
                Assert.Equal(Color.FromArgb(255, 192, 192).ToArgb(), bitmap.GetPixel(list.Width - 5, 2 * Row + Row / 2).ToArgb());
                Assert.Equal(SystemColors.Window.ToArgb(), bitmap.GetPixel(list.Width - 5, Row + Row / 2).ToArgb());
            }

            // AnswerMessageBox returns the text of the box the click raised; the refused item
            // stays unchecked.
            var message = Input.AnswerMessageBox(() => Input.Click(list, 60, 2 * Row + Row / 2));
            Assert.Contains("Error", message);
            Assert.False(control.GetItemChecked(2));

            control.HideInactiveItems = true;
            Assert.Equal(2, control.ItemCount);

            // A DataTable source with an IsActive column is honoured in the same way, with
            // DisplayMember switched to Name and ValueMember still Id.
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name");
            table.Columns.Add("IsActive", typeof(bool));
            table.Rows.Add(1, "Alpha", false);
            control.HideInactiveItems = false;
            control.DisplayMember = "Name";
            control.DataSource = table;
            message = Input.AnswerMessageBox(() => Input.Click(list, 60, Row / 2));
            // The message is matched exactly, double space included.
            Assert.Contains("Inactive item  can not be selected.", message);
            Assert.False(control.GetItemChecked(0));
        });

        [Fact]
        public void ReadOnlyListKeepsItsChecks() => Ui.Run(() =>
        {
            var control = BoundList();
            // In read-only mode, neither a click nor SetItemChecked changes anything, and tick-all
            // is disabled.
            control.IsReadOnly = true;
            Input.Click(control.dataCheckList, 60, Row / 2);
            control.SetItemChecked(1, true);
            Assert.True(control.IsEmpty);
            Assert.False(control.Find<SimpleButton>("tickAllSimpleButton").Enabled);
        });

        [Fact]
        public void DoubleClickBesideTheCheckBoxTogglesTheItem() => Ui.Run(() =>
        {
            var control = BoundList();
            var list = control.dataCheckList;
            // The real cursor is placed at x = 80 in row 0, beside the check box. OnDoubleClick is
            // protected, so it is called through reflection, and EventArgs.Empty carries no point,
            // so the control must find the row from the cursor.
            Cursor.Position = list.PointToScreen(new Point(80, Row / 2));
            Ui.Pump();
            list.GetType().GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(list, new object[] { System.EventArgs.Empty });
            Assert.True(control.GetItemChecked(0));
        });

        [Fact]
        public void UnboundListKeepsValuesInStep() => Ui.Run(() =>
        {
            var control = Ui.Show(new TDCheckListControl());
            // AddValue with IsChecked true checks the new item at once, so item 1 is checked.
            control.AddValue(new CheckListValue(10, "ten", false));
            control.AddValue(new CheckListValue(20, "twenty", true));
            Assert.True(control.GetItemChecked(1));
            // Check finds the item by its value, 10, and updates both the list and Value[0].
            control.Check(new CheckListValue(10, "ten", true));
            Assert.True(control.GetItemChecked(0));
            Assert.True(control.Value[0].IsChecked);
            // Clicking row 1 unchecks "twenty", and Value[1] follows the click.
            Input.Click(control.dataCheckList, 60, Row + Row / 2);
            Assert.False(control.Value[1].IsChecked);
            control.UncheckAll();
            Assert.False(control.Value[0].IsChecked);
            control.Clear();
            Assert.Equal(0, control.ItemCount);
            Assert.Empty(control.Value);
        });
    }

    public class DelimitedValuesTests
    {
        /// <summary>
        /// Returns the popup list's items as strings, either all of them or only the checked ones.
        /// </summary>
        static string[] Listed(CheckedListBox list, bool checkedOnly = false) =>
            (checkedOnly ? list.CheckedItems.Cast<object>() : list.Items.Cast<object>()).Select(i => i.ToString()).ToArray();

        [Fact]
        public void PopupListsValuesAddsANewOneAndJoinsTheCheckedOnClose() => Ui.Run(() =>
        {
            var control = Ui.Show(new TDDelimitedValuesEditControl { DataCaption = "Tags" }, 700, 500);
            control.SetInitialValues(new List<string> { "x", "a" });
            control.SetData("a~b~");
            var edit = control.Find<PopupContainerEdit>();
            edit.ShowPopup();
            var list = control.FindForm().Find<CheckedListBox>();
            // The data values come first, in order, followed by the initial values not already
            // present: {x, a} plus a~b~ gives a, b, x, with a listed once. Only the data values
            // are checked.
            Assert.Equal(new[] { "a", "b", "x" }, Listed(list));
            Assert.Equal(new[] { "a", "b" }, Listed(list, true));

            var addBox = control.FindForm().Find<ButtonEdit>("buttonEditAddNew").Find<TextBox>();
            addBox.Text = "c";
            // Return in the add box appends the new value at the end and checks it.
            Input.Key(addBox, Keys.Return);
            Assert.Equal(new[] { "a", "b", "x", "c" }, Listed(list));
            Assert.Equal(new[] { "a", "b", "c" }, Listed(list, true));

            // The button inside the edit closes the popup. The checked values are joined in list
            // order, each followed by the separator: "a~b~c~".
            edit.Find<Button>().PerformClick();
            Assert.False(edit.IsPopupOpen);
            Assert.Equal("a~b~c~", edit.EditValue);
        });

        [Fact]
        public void InitialValuesSetAfterAPopupShowAtTheNextAndAnyThreadMaySetThem() => Ui.Run(() =>
        {
            // The separator is ";" here, for both SetData and the delimited SetInitialValues
            // string.
            var control = Ui.Show(new TDDelimitedValuesEditControl { Separator = ";" }, 700, 500);
            control.SetData("a;");
            var edit = control.Find<PopupContainerEdit>();
            edit.ShowPopup();
            edit.ClosePopup();
            var thread = new Thread(() => control.SetInitialValues("y;z;"));
            thread.Start();
            while (thread.IsAlive) Application.DoEvents();
            edit.ShowPopup();
            // Values set after the popup has been shown appear at the next showing: a from the
            // data, then y and z.
            Assert.Equal(new[] { "a", "y", "z" }, Listed(control.FindForm().Find<CheckedListBox>()));
        });

        [Fact]
        public void CancelWithChangesAsksWhetherToSave() => Ui.Run(() =>
        {
            var control = Ui.Show(new TDDelimitedValuesEditControl(), 700, 500);
            control.SetData("a~b~");
            var edit = control.Find<PopupContainerEdit>();
            var box = edit.Find<TextBox>();
            edit.ShowPopup();
            var list = control.FindForm().Find<CheckedListBox>();
            list.SetItemChecked(0, false);
            // Escape after a change raises a question, and NotNull proves a box was shown.
            // Answering No keeps the old value.
            Assert.NotNull(Input.AnswerMessageBox(() => Input.Key(box, Keys.Escape), DialogResult.No));
            Assert.Equal("a~b~", edit.EditValue);

            edit.ShowPopup();
            list.SetItemChecked(0, false);
            // Answering Yes saves the change: unchecking a leaves "b~".
            Input.AnswerMessageBox(() => Input.Key(box, Keys.Escape), DialogResult.Yes);
            Assert.Equal("b~", edit.EditValue);
        });
    }
}
