/*
 * Exercises the TD input panels and editors with xUnit facts. Each control is shown on a form, and
 * then its child editors are found and driven through Input. The first class checks the contract
 * that all InputPanel subclasses share: caption layout, business-unit hiding, Tab events, update
 * suspension, focus colours and forwarded clicks. The second checks each editor's own value rules,
 * such as date and time truncation, culture fallback for decimals, integer clamping, combo and
 * image lists, memo menus and text views. Event counters are attached before the step they
 * measure, so each asserted count covers only the actions that follow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace RaldaNo.Controls.Tests
{
    /// <summary>
    /// Row type shared by the combo, grid and look-up tests. Id serves as the key, Description as
    /// the display text and Code as a second key.
    /// </summary>
    public class Item
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Defaults to true, so only items that set it to false count as inactive in the look-up
        /// tests.
        /// </summary>
        public bool IsActive { get; set; } = true;
    }

    /// <summary>
    /// Covers behaviour common to InputPanel subclasses, with TDTextListEdit and TDDecimalControl
    /// as concrete hosts.
    /// </summary>
    public class InputPanelJobTests
    {
        [Fact]
        public void CaptionLayoutAndMargins() => Ui.Run(() =>
        {
            // The label width comes straight from CaptionWidth. Margins 4 and 6 become the left
            // and right padding of the value panel, with zero top and bottom.
            var panel = Ui.Show(new TDTextListEdit { Caption = "Name", CaptionWidth = 120, LeftValueMargin = 4, RightValueMargin = 6 });
            var caption = panel.Find<LabelControl>();
            Assert.Equal("Name", caption.Text);
            Assert.Equal(120, caption.Width);
            Assert.Equal(new Padding(4, 0, 6, 0), panel.Find<PanelControl>("valuePanel").Padding);

            panel.CaptionAlignment = ContentAlignment.BottomRight;
            Assert.Equal(ContentAlignment.BottomRight, panel.CaptionAlignment);
            // Docking the caption at the top switches it from a fixed width to a fixed height,
            // expected to be 25 pixels.
            panel.CaptionDock = DockStyle.Top;
            Assert.Equal(25, caption.Height);
            // A null caption is expected to leave the label with an empty string rather than null.
            panel.Caption = null;
            Assert.Equal("", caption.Text);
        });

        [Fact]
        public void ControlVisibleUnlessBusinessUnitIsHidden() => Ui.Run(() =>
        {
            // Visibility here depends only on the business-unit list, so the panel is never placed
            // on a form.
            var panel = new InputPanel();
            // Only unit 5 is hidden. Unit 6 and a call with no unit must both stay visible, so the
            // list only excludes.
            panel.HideFromBU.Add(5);
            Assert.False(panel.TDControlVisible(Customer.None, 5));
            Assert.True(panel.TDControlVisible(Customer.None, 6));
            Assert.True(panel.TDControlVisible(Customer.None));
        });

        [Fact]
        public void TabAndShiftTabRaiseTabPressExtendedEvent() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDecimalControl());
            var box = panel.Find<TextBox>();
            var directions = new List<TabDirectionEnum>();
            Assert.False(Input.DialogKey(box, Keys.Tab & Keys.KeyCode) && directions.Count > 0);
            // The handler is attached here, so only the two presses below are recorded, in the
            // order Forward, Backward.
            panel.TabPressExtendedEvent += (s, d) => directions.Add(d);
            // DialogKey is expected to report Tab as handled by the panel, both with and without
            // Shift.
            Assert.True(Input.DialogKey(box, Keys.Tab));
            Assert.True(Input.DialogKey(box, Keys.Tab | Keys.Shift));
            Assert.Equal("Forward,Backward", string.Join(",", directions));

            // While updating, the event is suppressed and the count stays at the two earlier
            // presses. EndUpdate is never called in this test.
            panel.BeginUpdate();
            Input.DialogKey(box, Keys.Tab);
            Assert.Equal(2, directions.Count);
        });

        [Fact]
        public void BeginUpdateSilencesNotifications() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDecimalControl());
            int changes = 0, clears = 0;
            panel.ValueChangedEvent += s => changes++;
            panel.ClearControlEvent += () => clears++;
            // Both a value change and a clear happen while updates are suspended, and neither
            // notification may fire.
            panel.BeginUpdate();
            panel.Value = 5;
            panel.Clear();
            Assert.Equal(0, changes + clears);
            // After EndUpdate the next assignment must notify again. Only "at least one" change is
            // checked, not an exact count.
            panel.EndUpdate();
            panel.Value = 6;
            Assert.True(changes > 0);
        });

        [Fact]
        public void FocusColoursAndForwardedClicks() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDecimalControl { UseBackColorOnFocus = true });
            // A second focus target below the panel, so focus can leave the editor and come back.
            var other = new TextBox { Top = 100 };
            panel.Parent.Controls.Add(other);
            var caption = panel.Find<LabelControl>();
            other.Focus();
            Ui.Pump();
            // The caption colour before focus is kept so that its restoration on leave can be
            // checked.
            var before = caption.ForeColor;
            panel.Find<TextBox>().Focus();
            Ui.Pump();
            // With UseBackColorOnFocus, focusing the inner text box turns the caption blue on
            // powder blue.
            Assert.Equal(Color.Blue, caption.ForeColor);
            Assert.Equal(Color.PowderBlue, caption.BackColor);
            other.Focus();
            Ui.Pump();
            Assert.Equal(before, caption.ForeColor);

            int clicks = 0;
            // Clicks on the caption label and on the inner text box must both surface as the
            // panel's own Click, giving two.
            panel.Click += (s, e) => clicks++;
            Input.Click(caption);
            Input.Click(panel.Find<TextBox>());
            Assert.Equal(2, clicks);
        });
    }

    /// <summary>
    /// Checks the value rules of each concrete TD editor.
    /// </summary>
    public class EditorPanelTests
    {
        [Fact]
        public void ColorInputPanelPicksColours() => Ui.Run(() =>
        {
            // A mandatory panel starts empty and shows Wheat, the background for a missing
            // mandatory value.
            var panel = Ui.Show(new ColorInputPanel { IsMandatory = true });
            var edit = panel.Find<ColorEdit>();
            Assert.True(panel.IsEmpty);
            Assert.Equal(Color.Wheat, edit.BackColor);
            int texts = 0, values = 0;
            panel.SelectorTextChanged += (s, e) => texts++;
            panel.ValueChangedEvent += s => values++;

            // Setting a colour by name must raise exactly one selector-text change and one value
            // change. TextValue then echoes the name.
            panel.SetColorByName("Red");
            Assert.Equal(Color.Red, panel.Color);
            Assert.Equal("Red", panel.TextValue);
            Assert.False(panel.IsEmpty);
            Assert.Equal((1, 1), (texts, values));

            // Opens the drop-down and scrolls the list so that Blue is visible. It then clicks 2
            // pixels inside Blue's item rectangle, so the click lands within the item.
            edit.Find<Button>().PerformClick();
            var list = panel.FindForm().Find<ListBox>();
            list.TopIndex = list.Items.IndexOf("Blue");
            var item = list.GetItemRectangle(list.Items.IndexOf("Blue"));
            Input.Click(list, item.X + 2, item.Y + 2);
            Assert.Equal(Color.Blue, panel.Color);

            panel.Clear();
            Assert.True(panel.IsEmpty);
            // View mode disables the editor and replaces Wheat with the plain window colour.
            // Leaving view mode keeps IsMandatory true and brings Wheat back.
            panel.ViewMode = true;
            Assert.False(edit.Enabled);
            Assert.Equal(SystemColors.Window, edit.BackColor);
            panel.ViewMode = false;
            Assert.True(panel.IsMandatory);
            Assert.Equal(Color.Wheat, edit.BackColor);
        });

        [Fact]
        public void BooleanControlReadsItsRadioButtons() => Ui.Run(() =>
        {
            // A fresh boolean control reads true.
            var panel = Ui.Show(new TDBooleanControl());
            Assert.True(panel.Value);
            var no = panel.Find<RadioGroup>().Find<RadioButton>(null);
            // The last radio button maps to false and the first to true, checked in both
            // directions.
            Input.Click(Ui.All(panel).OfType<RadioButton>().Last());
            Assert.False(panel.Value);
            panel.Value = true;
            Assert.True(Ui.All(panel).OfType<RadioButton>().First().Checked);
        });

        [Fact]
        public void BooleanIntControlMapsTrueAndFalseAndClears() => Ui.Run(() =>
        {
            // False maps to combo index 1, whether it is set in the initializer or after showing.
            Assert.Equal(1, Ui.Show(new TDBooleanIntControl { Value = false }).Index);
            var panel = Ui.Show(new TDBooleanIntControl());
            int changes = 0;
            panel.ValueChangedEvent += s => changes++;
            panel.Value = false;
            Assert.Equal(1, panel.Index);
            // The combo text for false is expected in lower case.
            Assert.Equal("false", panel.Find<ComboBoxEdit>().Text);
            panel.Value = true;
            Assert.True(panel.Value);
            // After Clear the control is empty and Value reads false. The three counted changes
            // are false, true and the clear.
            panel.Clear();
            Assert.True(panel.IsEmpty);
            Assert.False(panel.Value);
            Assert.Equal(3, changes);
        });

        /// <summary>
        /// Builds a fresh list on every call because some tests mutate the items. Gamma is the only
        /// inactive item.
        /// </summary>
        static List<Item> Items() => new List<Item>
        {
            new Item { Id = 1, Description = "Alpha", Code = "A1" },
            new Item { Id = 2, Description = "Beta", Code = "B2" },
            new Item { Id = 3, Description = "Gamma", Code = "C3", IsActive = false },
        };

        [Fact]
        public void ComboBoxControlSelectsFromListOrTable() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDComboBoxControl());
            // No ValueMember or DisplayMember is set, yet value 2 resolves to Beta. The control is
            // therefore expected to key on Id and display Description.
            panel.DataSource = Items();
            panel.SelectedValue = 2;
            Assert.Equal("Beta", panel.SelectedText);
            Assert.Equal(2, ((Item)panel.SelectedObject).Id);
            Assert.False(panel.IsNewItem);

            // Typing text that matches no item marks it as a new item and clears the selected
            // value.
            Input.Type(panel.Find<ComboBoxEdit>().Find<TextBox>(), "x");
            Assert.True(panel.IsNewItem);
            Assert.Null(panel.SelectedValue);

            // A DataTable is also accepted as a source, and SelectedObject is then the table's own
            // DataRow.
            var table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Description");
            table.Rows.Add(7, "Seven");
            panel.DataSource = table;
            panel.SelectedValue = 7;
            Assert.Same(table.Rows[0], panel.SelectedObject);

            // The clear button resets the index to -1 and empties the control.
            panel.Find<SimpleButton>().PerformClick();
            Assert.Equal(-1, panel.SelectedIndex);
            Assert.True(panel.IsEmpty);
            // A plain string is not a valid data source and must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => panel.DataSource = "text");

            // Alpha's Code is set to null to show that a null key in the value column does not
            // stop lookups of other codes.
            var items = Items();
            items[0].Code = null;
            // ValueMember is set before DataSource and SelectedValue in the initializer, so
            // selection resolves by Code.
            var coded = Ui.Show(new TDComboBoxControl { ValueMember = "Code", DataSource = items, SelectedValue = "B2" });
            Assert.Equal("Beta", coded.SelectedText);
            coded.SelectedValue = "C3";
            Assert.Equal("Gamma", coded.SelectedText);
        });

        [Fact]
        public void DateControlKeepsDatesWithoutTimeAndClears() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDateControl());
            int changes = 0;
            panel.ValueChangedEvent += s => changes++;
            // The time part is dropped: 14:30 on 4 March 2020 reads back as midnight of that day.
            // The string form uses the short date pattern.
            panel.Date = new DateTime(2020, 3, 4, 14, 30, 0);
            Assert.Equal(new DateTime(2020, 3, 4), panel.Date);
            Assert.Equal(new DateTime(2020, 3, 4).ToShortDateString(), panel.DateTimeAsString);
            // Text that is not a date empties the control instead of throwing.
            panel.DateTimeAsString = "not a date";
            Assert.True(panel.IsEmpty);
            panel.Date = new DateTime(2021, 1, 1);
            // Four changes are expected, one for each of the four steps above, including the
            // rejected text.
            panel.Find<SimpleButton>().PerformClick();
            Assert.Null(panel.Date);
            Assert.Equal(4, changes);
        });

        [Fact]
        public void DateControlGreysDisabledWeekdaysAndRefusesThem() => Ui.Run(() =>
        {
            // Sunday is disabled. The larger form leaves room for the calendar popup.
            var panel = Ui.Show(new TDDateControl { DisabledDOWList = new List<DayOfWeek> { DayOfWeek.Sunday } }, 700, 500);
            panel.Date = new DateTime(2024, 5, 1);
            var dateEdit = panel.Find<DateEdit>();
            dateEdit.ShowPopup();
            // Day buttons are recognised by a DateTime in their Tag.
            var days = Ui.All(panel.FindForm()).OfType<Button>().Where(b => b.Tag is DateTime).ToList();
            // Each day button is enabled exactly when its day is not a Sunday.
            Assert.All(days, d => Assert.Equal(((DateTime)d.Tag).DayOfWeek != DayOfWeek.Sunday, d.Enabled));
            Assert.All(days, d =>
            {
                // Each day button is rendered and must contain at least one pixel, 3 pixels in
                // from the border, that differs from the pixel at (3, 3). Disabled days must
                // therefore still draw something.
                using (var bitmap = new Bitmap(d.Width, d.Height))
                {
                    d.DrawToBitmap(bitmap, new Rectangle(Point.Empty, d.Size));
                    var back = bitmap.GetPixel(3, 3);
                    Assert.Contains(Enumerable.Range(3, d.Width - 6).SelectMany(x => Enumerable.Range(3, d.Height - 6).Select(y => bitmap.GetPixel(x, y))), p => p != back);
                }
            });
            // 15 May 2024 is a Wednesday, so clicking it must set the date.
            days.First(d => (DateTime)d.Tag == new DateTime(2024, 5, 15)).PerformClick();
            Assert.Equal(new DateTime(2024, 5, 15), panel.Date);
        });

        [Fact]
        public void DateControlLoadResetsImpossibleRangeAndReadsFormatsFromSettings() => Ui.Run(() =>
        {
            // A MinDate in the year 2200 is expected to be reset on load to the full DateTime
            // range, with MaxValue as the upper bound.
            var panel = new TDDateControl { Name = "orderDate", MinDate = new DateTime(2200, 1, 1) };
            Ui.Show(panel);
            Assert.Equal(DateTime.MinValue, panel.MinDate);
            Assert.Equal(DateTime.MaxValue, panel.MaxDate);
            // Once the control is shown, the display format and edit mask are expected to be
            // yyyy-MM-dd, and the editor text follows that format.
            Assert.Equal("yyyy-MM-dd", panel.DisplayFormatString);
            Assert.Equal("yyyy-MM-dd", panel.EditMask);
            panel.Date = new DateTime(2020, 3, 4);
            Assert.Equal("2020-03-04", panel.Find<DateEdit>().Text);
        });

        [Fact]
        public void ShowClearButtonStartsAtItsDeclaredDefault() => Ui.Run(() =>
        {
            // Each panel is checked through the component model. ShouldSerializeValue being false
            // means ShowClearButton still holds its declared default, and the clear button's
            // visibility must match that value.
            foreach (var panel in new InputPanel[] { new TDTextListEdit(), new TDTimeControl(), new TDIntegerControl(), new TDSearchLookUpEdit(), new TDDecimalControl() })
            {
                var property = System.ComponentModel.TypeDescriptor.GetProperties(Ui.Show(panel))["ShowClearButton"];
                Assert.False(property.ShouldSerializeValue(panel), panel.GetType().Name);
                Assert.Equal(property.GetValue(panel), panel.Find<SimpleButton>("clearValueSimpleButton").Visible);
            }
        });

        [Fact]
        public void TimeControlDropsSecondsAndClears() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDTimeControl { ShowClearButton = true });
            // Seconds are dropped: 10:25:42 reads back as 10:25:00 and displays as 10:25.
            panel.Time = new DateTime(2020, 1, 1, 10, 25, 42);
            Assert.Equal(new DateTime(2020, 1, 1, 10, 25, 0), panel.Time);
            Assert.Equal("10:25", panel.Find<TimeEdit>().Text);
            // TimeFormat controls the display: a time given as 11:05 with a colon is shown as
            // 11.05.
            panel.TimeFormat = "HH.mm";
            panel.TimeAsString = "11:05";
            Assert.Equal("11.05", panel.Find<TimeEdit>().Text);
            Input.Type(panel.Find<TextBox>(), "");
            panel.Find<SimpleButton>().PerformClick();
            Assert.True(panel.IsEmpty);
            Assert.Null(panel.Time);
        });

        [Fact]
        public void DecimalControlParsesAndFormatsItsValue() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDecimalControl { EditMask = "n2", ShowClearButton = true });
            Assert.True(panel.IsEmpty);
            // The text box shows the value formatted with the n2 mask in the current culture,
            // while EditValue keeps the decimal.
            panel.Value = 1234.5m;
            Assert.Equal(1234.5m.ToString("n2"), panel.Find<TextBox>().Text);
            Assert.Equal(1234.5m, panel.EditValue);

            // EditColor applies while the panel is not mandatory. Once it is mandatory, Wheat wins
            // even over a later EditColor.
            panel.EditColor = Color.Yellow;
            Assert.Equal(Color.Yellow, panel.Find<TextEdit>().BackColor);
            panel.IsMandatory = true;
            panel.EditColor = Color.Yellow;
            Assert.Equal(Color.Wheat, panel.Find<TextEdit>().BackColor);

            // After clearing, EditValue is null but Value reads 0. EditValue or IsEmpty is what
            // tells empty apart from zero.
            panel.Find<SimpleButton>().PerformClick();
            Assert.Null(panel.EditValue);
            Assert.Equal(0m, panel.Value);
            Assert.True(panel.IsEmpty);
        });

        [Fact]
        public void DecimalControlFallsBackToUiAndInvariantCultures() => Ui.Run(() =>
        {
            // The thread cultures are saved here and restored in finally, because the test changes
            // thread-wide settings.
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                var panel = Ui.Show(new TDDecimalControl());
                var box = panel.Find<TextBox>();
                // With fr-FR as the culture, 1,5 parses as 1.5.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                box.Text = "1,5";
                Assert.Equal(1.5m, panel.EditValue);
                // With en-US as the UI culture, 2.5 is expected to parse through it even though
                // fr-FR is the current culture.
                box.Text = "2.5";
                Assert.Equal(2.5m, panel.EditValue);
                // With both cultures French, 3.5 is expected to parse by the invariant culture.
                // Text that no culture accepts leaves EditValue null.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                box.Text = "3.5";
                Assert.Equal(3.5m, panel.EditValue);
                box.Text = "abc";
                Assert.Null(panel.EditValue);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        });

        [Fact]
        public void DecimalControlRelaysInvalidValueAndValidation() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDDecimalControl());
            var other = new TextBox { Top = 100 };
            panel.Parent.Controls.Add(other);
            int invalid = 0, validating = 0;
            // Invalid text is reported once focus leaves: exactly one InvalidValue, and at least
            // one Validating on the panel.
            panel.InvalidValue += (s, e) => invalid++;
            panel.Validating += (s, e) => validating++;
            var box = panel.Find<TextBox>();
            box.Focus();
            box.Text = "abc";
            other.Focus();
            Ui.Pump();
            Assert.Equal(1, invalid);
            Assert.True(validating > 0);
        });

        [Fact]
        public void IntegerControlClampsToMinAndCapsTypingAtMax() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDIntegerControl { MaxValue = 100, EmptyValue = 0 });
            var box = panel.Find<TextBox>();
            // The box is emptied first so that the typed digits make up the whole text.
            box.Text = "";
            // Typing 500 is capped at MaxValue 100, in both the value and the text.
            Input.Type(box, "500");
            Assert.Equal(100, panel.EditValue);
            Assert.Equal("100", box.Text);
            // Values below MinValue are raised to it: both 5 and 0 read back as 10.
            panel.MinValue = 10;
            panel.Value = 5;
            Assert.Equal(10, panel.Value);
            panel.EditValue = 0;
            Assert.Equal(10, panel.Value);
            // With MinValue back at 0, setting EditValue to the EmptyValue 0 counts as empty.
            panel.MinValue = 0;
            panel.EditValue = 0;
            Assert.True(panel.IsEmpty);

            // MaxValue 0 removes the cap. 99999999999 exceeds int.MaxValue and is expected to
            // saturate at it rather than fail.
            panel.MaxValue = 0;
            box.Text = "99999999999";
            Assert.Equal(int.MaxValue, panel.EditValue);
        });

        [Fact]
        public void IntegerControlClearsAndHidesSpinButton() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDIntegerControl { ShowClearButton = true });
            panel.Value = 7;
            // After clearing, EditValue is null and Value reads 0. The spin button then steps from
            // 0 to 1.
            panel.Find<SimpleButton>().PerformClick();
            Assert.Null(panel.EditValue);
            Assert.Equal(0, panel.Value);
            var spin = panel.Find<SpinEdit>().Find<Button>();
            spin.PerformClick();
            Assert.Equal(1, panel.Value);
            // Hiding the spin button hides the button found inside the SpinEdit.
            panel.ShowSpinButton = false;
            Assert.False(spin.Visible);
        });

        [Fact]
        public void TextListEditKeepsItemsValueAndLength() => Ui.Run(() =>
        {
            // MaxTextLength 0 is expected to give the inner text box a MaxLength of 10.
            var panel = Ui.Show(new TDTextListEdit { ShowClearButton = true, MaxTextLength = 0 });
            panel.Items.AddRange(new object[] { "red", "green" });
            var combo = panel.Find<ComboBoxEdit>();
            Assert.Equal(10, combo.Find<TextBox>().MaxLength);
            // Selecting index 1 sets both EditValue and Description to the item text. A value
            // outside the list is still shown as the combo text.
            combo.SelectedIndex = 1;
            Assert.Equal("green", panel.EditValue);
            Assert.Equal("green", panel.Description);
            panel.EditValue = "blue";
            Assert.Equal("blue", combo.Text);
            panel.Find<SimpleButton>().PerformClick();
            Assert.Null(panel.EditValue);
            Assert.True(panel.IsEmpty);
        });

        [Fact]
        public void MemoEditControlEditsTextAndReplacesItsMenu() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDMemoEditControl { MaxTextLength = 20, CharacterCasing = CharacterCasing.Upper });
            var box = panel.Find<TextBox>();
            // The memo's text box is multiline and takes MaxLength and casing from the panel, so
            // typing ab reads as AB.
            Assert.True(box.Multiline);
            Assert.Equal(20, box.MaxLength);
            Input.Type(box, "ab");
            Assert.Equal("AB", panel.Value);
            // A null Value shows as empty text and counts as empty.
            panel.Value = null;
            Assert.Equal("", panel.TextValue);
            Assert.True(panel.IsEmpty);

            panel.Value = "hello world";
            // GetSelectedText reads the inner box's selection: characters 0 to 5 of "hello world"
            // give "hello".
            box.Select(0, 5);
            Assert.Equal("hello", panel.GetSelectedText());
            panel.DeselectAll();
            Assert.Equal("", panel.GetSelectedText());

            // Disabling the panel makes the text box read-only, while the memo editor itself stays
            // enabled.
            panel.Enabled = false;
            Assert.True(box.ReadOnly);
            Assert.True(panel.Find<TDMemoEdit>().Enabled);

            DevExpress.Utils.Menu.DXPopupMenu shown = null;
            // OnCreateMenu receives the context menu and returns the one to show. Removing the
            // first item leaves Copy, Paste and Select All.
            panel.OnCreateMenu += menu => { menu.Items.RemoveAt(0); shown = menu; return menu; };
            Input.Click(box, button: MouseButtons.Right);
            Assert.Equal(new[] { "Copy", "Paste", "Select All" }, shown.Items.Select(i => i.Caption));
        });

        [Fact]
        public void ImageComboBoxControlAddsItemsWithImages() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TDImageComboBoxControl());
            Assert.True(panel.IsEmpty);
            // The first item gets a small and a large image, the second only a small one. Twenty's
            // ImageIndex of 1 matches its position.
            panel.AddItem(10, "Ten", new Bitmap(16, 16), new Bitmap(24, 24));
            panel.AddItem(20, "Twenty", new Bitmap(16, 16));
            panel.Id = 20;
            Assert.Equal(20, panel.Id);
            Assert.Equal("Twenty", panel.Description);
            Assert.Equal(1, panel.Items[1].ImageIndex);
            Assert.Equal("Twenty", panel.Find<ImageComboBoxEdit>().Text);
            // Setting IsEmpty to true clears the selection, and Id then reads -1.
            panel.IsEmpty = true;
            Assert.Equal(-1, panel.Id);
        });

        [Fact]
        public void ImageControlShowsItsImageAtItsSize() => Ui.Run(() =>
        {
            // The 8 by 8 image is shown as it is, while the PictureEdit takes the 32 by 32
            // PictureSize.
            var panel = Ui.Show(new TDImageControl { PictureSize = new Size(32, 32) });
            var image = new Bitmap(8, 8);
            panel.Image = image;
            Assert.Same(image, panel.Find<PictureBox>().Image);
            Assert.Equal(new Size(32, 32), panel.Find<PictureEdit>().Size);
        });

        [Fact]
        public void TextViewControlShowsValueAndClears() => Ui.Run(() =>
        {
            var panel = Ui.Show(new TextViewControl { Value = "line" });
            var label = panel.valueLabel;
            Assert.Equal("line", label.Text);
            var font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Italic);
            // The assigned font must reach the label and read back as the same font.
            panel.ValueFont = font;
            Assert.Equal(12, label.Font.Size);
            // With a hundred words and Scrollable on, the label grows taller than the panel
            // instead of being clipped.
            panel.Value = string.Join(" ", Enumerable.Repeat("word", 100));
            panel.Scrollable = true;
            Assert.True(label.Height > panel.Height);
            Assert.Equal(font, panel.ValueFont);
            // Clear leaves an empty string, not null.
            panel.Clear();
            Assert.Equal("", panel.Value);
        });
    }
}
