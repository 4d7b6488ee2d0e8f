/*
 * Tests PredictiveTextInputPanel, which calls a search delegate once enough text is typed,
 * completes the text box from the first result, and lists results in a PredictivePopup grid. The
 * Panel helper wires the delegate to a small fixed list, answering either at once or later. The
 * tests drive typing and keys and check the searches made, the completed text, the popup's
 * position and visibility, and the objects passed to OnObjectSelected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    public class PredictiveTests
    {
        /// <summary>
        /// Alpha and Alpine share the prefix al and Beta shares neither, so al matches two rows and
        /// alpi matches one.
        /// </summary>
        static readonly List<Item> s_Items = new List<Item>
        {
            new Item { Id = 1, Description = "Alpha", Code = "A" },
            new Item { Id = 2, Description = "Alpine", Code = "AL" },
            new Item { Id = 3, Description = "Beta", Code = "B" },
        };

        /// <summary>
        /// Records each request as text/count, then filters s_Items by case-insensitive Description
        /// prefix; with later the callback goes through BeginInvoke, so results arrive only after
        /// queued messages run.
        /// </summary>
        static PredictiveTextInputPanel Panel(List<string> searches = null, bool later = false)
        {
            var panel = Ui.Show(new PredictiveTextInputPanel { DisplayMember = "Description", ValueMember = "Id", MinTextLengthForSearch = 2, MaxReceivedObjectCount = 5, Left = 10, Top = 10 });
            panel.Init((text, count, callback) =>
            {
                searches?.Add(text + "/" + count);
                var found = s_Items.Where(i => i.Description.StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToList();
                if (later) panel.BeginInvoke((MethodInvoker)(() => callback(text, found)));
                else callback(text, found);
            });
            panel.Find<TextBox>().Focus();
            return panel;
        }

        static PredictivePopup Popup(Control panel) => panel.FindForm().Find<PredictivePopup>();

        [Fact]
        public void SearchesFromTheMinimumLengthShowsSuggestionsUnderTheFieldAndCompletes() => Ui.Run(() =>
        {
            var searches = new List<string>();
            var selected = new List<object>();
            var panel = Panel(searches);
            panel.OnObjectSelected += o => selected.Add(o);
            var box = panel.Find<TextBox>();

            // One character is below MinTextLengthForSearch of 2, so no search is made; the second
            // character triggers one, with the text as typed and count equal to
            // MaxReceivedObjectCount.
            Input.Type(box, "a");
            Assert.Empty(searches);
            Input.Type(box, "l");
            Ui.Pump();
            Assert.Equal(new[] { "al/5" }, searches);
            var popup = Popup(panel);
            Assert.True(popup.Visible);
            // The popup opens below the field and past the caption: with Left 10 and Top 10 it
            // sits at x = 10 + CaptionWidth, y = 40.
            Assert.Equal(new Point(panel.Left + panel.CaptionWidth, panel.Top + 30), popup.Location);
            // The first match completes the text; the typed al takes the match's casing, and the
            // remaining pha is selected so further typing replaces it.
            Assert.Equal("Alpha", box.Text);
            Assert.Equal("pha", box.SelectedText);

            // Backspace removes only the selected completion, which leaves Al with the popup still
            // open.
            Input.Key(box, Keys.Back);
            Ui.Pump();
            Assert.Equal("Al", box.Text);
            Assert.True(popup.Visible);

            Input.Type(box, "p");
            Ui.Pump();
            Assert.Equal("Alpha", box.Text);
            Input.Key(box, Keys.Return);
            // The event carries the whole item object, not its Id value member.
            Assert.Same(s_Items[0], Assert.Single(selected));

            box.Text = "a";
            Assert.False(popup.Visible);
            Assert.Equal("a", panel.TextValue);
            panel.TextValue = "";
            Assert.True(panel.IsEmpty);
        });

        [Fact]
        public void ResultsForEarlierTextArrivingLateAreDropped() => Ui.Run(() =>
        {
            var answers = new List<Action>();
            var panel = Ui.Show(new PredictiveTextInputPanel { DisplayMember = "Description", ValueMember = "Id", MinTextLengthForSearch = 2 });
            // Each search is stored in answers instead of being answered, so the test controls the
            // order in which results return.
            panel.Init((text, count, callback) => answers.Add(() => callback(text, s_Items.Where(i => i.Description.StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToList())));
            var box = panel.Find<TextBox>();
            box.Focus();
            Input.Type(box, "alpi");
            // Typing alpi queues searches for al, alp and alpi; answering alpi first and then al
            // must keep Alpine, because the al result no longer matches the current text.
            answers.Last()();
            Ui.Pump();
            answers.First()();
            Ui.Pump();
            Assert.Equal("Alpine", box.Text);
        });

        [Fact]
        public void DownMovesIntoThePopupWhereEnterOrDoubleClickSelectsAndEscapeCloses() => Ui.Run(() =>
        {
            var selected = new List<object>();
            var panel = Panel(later: true);
            panel.OnObjectSelected += o => selected.Add(o);
            var box = panel.Find<TextBox>();

            Input.Type(box, "al");
            Ui.Pump();
            Input.Key(box, Keys.Down);
            var grid = Popup(panel).Find<GridControl>();
            Assert.True(grid.Focused);
            Input.Key(grid, Keys.Down);
            using (var bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, grid.ClientRectangle);
                // The check takes rows as 20 pixels high with no header: y 2 falls in the first
                // row, and y 22 falls in the second row, which Down has highlighted.
                Assert.NotEqual(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(5, 2).ToArgb());
                Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(5, 20 + 2).ToArgb());
            }
            Input.Key(grid, Keys.Return);
            Assert.Same(s_Items[1], Assert.Single(selected));
            Assert.Equal("Alpine", box.Text);
            Assert.False(Popup(panel).Visible);

            box.Text = "al";
            Ui.Pump();
            // Setting the text opens the popup again, and a double-click at y 10 hits the first
            // row, Alpha.
            Input.Click(grid, 10, 10, clicks: 2);
            Assert.Same(s_Items[0], selected[1]);

            box.Text = "al";
            Ui.Pump();
            Input.Key(box, Keys.Down);
            // Escape closes the popup and returns focus to the text box.
            Input.Key(grid, Keys.Escape);
            Assert.False(Popup(panel).Visible);
            Assert.True(box.Focused);
        });

        [Fact]
        public void PopupHidesWhenFocusLeavesOrNothingIsFoundAndShowsCustomColumns() => Ui.Run(() =>
        {
            var panel = Panel();
            panel.ShowPopupAtLeft = true;
            panel.GridColumnCollection.Add(new GridColumn { Name = "codeColumn", FieldName = "Code", Caption = "Code", VisibleIndex = 0, Width = 50 });
            panel.GridColumnCollection.Add(new GridColumn { Name = "descriptionColumn", FieldName = "Description", Caption = "Name", VisibleIndex = 1, Width = 120 });
            var other = new TextBox { Top = 300 };
            panel.Parent.Controls.Add(other);
            var box = panel.Find<TextBox>();

            Input.Type(box, "al");
            var popup = Popup(panel);
            // With ShowPopupAtLeft the popup's right edge lines up with the panel's, so x is Left
            // + Width - PopupWidth.
            Assert.Equal(new Point(panel.Left + panel.Width - panel.PopupWidth, panel.Top + 30), popup.Location);
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)popup.Find<GridControl>().MainView;
            Assert.True(view.OptionsView.ShowColumnHeaders);
            // Custom columns turn the column headers on and keep the order in which they were
            // added.
            Assert.Equal(new[] { "codeColumn", "descriptionColumn" }, view.Columns.Cast<GridColumn>().Select(c => c.Name));

            // Text with no matches hides the popup, and matching text shows it again; both happen
            // synchronously because later is false.
            box.Text = "zz";
            Assert.False(popup.Visible);
            box.Text = "al";
            Assert.True(popup.Visible);
            // Moving focus to another control closes the popup once the Ui.Pump call has run.
            other.Focus();
            Ui.Pump(300);
            Assert.False(popup.Visible);

            box.Focus();
            box.Text = "alp";
            Assert.True(popup.Visible);
            panel.HidePopup();
            Assert.False(popup.Visible);
        });
    }
}
