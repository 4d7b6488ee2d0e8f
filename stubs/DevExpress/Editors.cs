// Stand-in for DevExpress WinForms (no registry serves it here): the data editors, built on a
// TextBox (or a plain control) inside each editor, with EditValue, its events and drop-downs shown
// on the editor's form, and only the members RaldaNo.Controls uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum PopupFilterMode { Default, StartsWith, Contains }
    public enum VistaCalendarViewStyle { Default, MonthView, YearView }

    /// <summary>
    /// An editor of one value. Every change of EditValue goes through EditValueChanging, which may
    /// cancel it or replace the new value, and then EditValueChanged.
    /// </summary>
    public class BaseEdit : Control
    {
        RepositoryItem properties;
        object editValue;

        public BaseEdit()
        {
            Size = new Size(100, 20);
        }

        public virtual string EditorTypeName => GetType().Name;

        /// <summary>The settings class registered for EditorTypeName, or the editor's own.</summary>
        public RepositoryItem Properties
        {
            get
            {
                if (properties != null) return properties;
                var info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
                properties = info != null ? (RepositoryItem)Activator.CreateInstance(info.PropertiesType) : CreateProperties();
                properties.OwnerEdit = this;
                return properties;
            }
        }

        protected virtual RepositoryItem CreateProperties() => new RepositoryItem();

        protected internal virtual void OnPropertiesChanged() { }

        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;
        public event InvalidValueExceptionEventHandler InvalidValue;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(value, editValue)) return;
                var e = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel)
                {
                    editValue = NormalizeValue(e.NewValue);
                    OnValueShown();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                }
                else OnValueShown();
            }
        }

        protected virtual object NormalizeValue(object value) => value;

        /// <summary>Called once the stored value changed or a change was refused.</summary>
        protected virtual void OnValueShown() => Invalidate();

        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }

        protected void RaiseInvalidValue(string error, object value) => InvalidValue?.Invoke(this, new InvalidValueExceptionEventArgs(error, value));

        /// <summary>Posts text still being typed to EditValue.</summary>
        public virtual bool DoValidate() => true;
    }

    public class CheckEdit : BaseEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
    }

    /// <summary>A TextBox inside the editor shows the value as text and turns typed text into EditValue.</summary>
    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Dock = DockStyle.Fill, TabStop = false };
        bool updatingText, typing, showingNull;

        public TextEdit()
        {
            Controls.Add(box);
            box.TextChanged += Box_TextChanged;
            box.KeyDown += (s, e) => { OnBoxKeyDown(e); if (!e.Handled) OnKeyDown(e); };
            box.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled) OnBoxKeyPress(e); };
            box.KeyUp += (s, e) => OnKeyUp(e);
            box.Click += (s, e) => OnClick(e);
            box.DoubleClick += (s, e) => OnDoubleClick(e);
            box.MouseUp += (s, e) => OnMouseUp(e);
            box.MouseEnter += (s, e) => OnMouseEnter(e);
            box.Enter += (s, e) => ShowText();
            box.Leave += (s, e) => ShowText();
            box.Validating += (s, e) => ValidateText();
            BackColor = SystemColors.Window;
            OnPropertiesChanged();
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public override bool Focused => base.Focused || box.Focused;
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); box.Focus(); }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); ShowText(); }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); ShowText(); }

        protected internal override void OnPropertiesChanged()
        {
            var p = Properties;
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.PasswordChar = p.PasswordChar;
            box.CharacterCasing = p.CharacterCasing;
            box.ReadOnly = p.ReadOnly || IsTextReadOnly;
            ShowText();
        }

        protected virtual bool IsTextReadOnly => false;

        /// <summary>Text is the shown value; NullText, shown while empty, is no text.</summary>
        public override string Text
        {
            get => showingNull ? "" : box.Text;
            set => EditValue = ParseText(value ?? "");
        }

        public int SelectionStart { get => box.SelectionStart; set => box.SelectionStart = value; }
        public int SelectionLength { get => box.SelectionLength; set => box.SelectionLength = value; }
        public string SelectedText => box.SelectedText;
        public void Select(int start, int length) => box.Select(start, length);
        public void DeselectAll() => box.DeselectAll();
        public void Cut() => box.Cut();
        public void Paste() => box.Paste();

        void Box_TextChanged(object sender, EventArgs e)
        {
            if (updatingText) return;
            var typed = ParseText(box.Text);
            typing = true;
            try { EditValue = typed; }
            finally { typing = false; }
            if (!Equals(EditValue, typed)) ShowText();
            OnTextChanged(e);
        }

        protected override void OnValueShown()
        {
            if (!typing) ShowText();
        }

        /// <summary>Writes the value's text, or the grey NullText while empty and unfocused, into the box.</summary>
        protected void ShowText()
        {
            var text = FormatValue(EditValue);
            var nullText = Properties.NullText;
            bool showNull = string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(nullText) && !box.Focused;
            box.BackColor = Properties.Appearance.BackColor.IsEmpty ? BackColor : Properties.Appearance.BackColor;
            box.ForeColor = showNull ? SystemColors.GrayText : ForeColor;
            showingNull = showNull;
            if (showNull) text = nullText;
            if (box.Text == text) return;
            updatingText = true;
            try { box.Text = text; box.SelectionStart = text.Length; }
            finally { updatingText = false; }
            OnTextChanged(EventArgs.Empty);
        }

        protected string DisplayFormatString =>
            Properties.Mask.UseMaskAsDisplayFormat && !string.IsNullOrEmpty(Properties.Mask.EditMask) ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString;

        protected virtual string FormatValue(object value) => FormatInfo.Format(value, DisplayFormatString);

        /// <summary>The value of typed text: a number under a numeric mask, null for empty text under a mask.</summary>
        protected virtual object ParseText(string text)
        {
            var p = Properties;
            if (text.Length == 0)
                return p.Mask.MaskType != MaskType.None || p.AllowNullInput == DefaultBoolean.True ? null : "";
            if (p.Mask.MaskType == MaskType.Numeric && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
                return number;
            return text;
        }

        /// <summary>Numeric text that does not read as a number raises InvalidValue on leaving.</summary>
        void ValidateText()
        {
            if (Properties.Mask.MaskType == MaskType.Numeric && box.Text.Length > 0 && !showingNull
                && !decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out _))
                RaiseInvalidValue("Invalid value", box.Text);
        }

        protected virtual void OnBoxKeyDown(KeyEventArgs e) { }
        protected virtual void OnBoxKeyPress(KeyPressEventArgs e) { }
    }

    /// <summary>A TextEdit with a multi-line box and its own context menu, made by CreateMenu.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.AcceptsReturn = true;
            box.ContextMenu = new ContextMenu();
            box.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right) CreateMenu()?.ShowPopup(box, e.Location);
            };
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected virtual DXPopupMenu CreateMenu()
        {
            var menu = new DXPopupMenu();
            menu.Items.Add(new DXMenuItem("Cut", (s, e) => box.Cut()));
            menu.Items.Add(new DXMenuItem("Copy", (s, e) => box.Copy()));
            menu.Items.Add(new DXMenuItem("Paste", (s, e) => box.Paste()));
            menu.Items.Add(new DXMenuItem("Select All", (s, e) => box.SelectAll()));
            return menu;
        }
    }

    /// <summary>A TextEdit with the buttons of Properties.Buttons at its right.</summary>
    public class ButtonEdit : TextEdit
    {
        public event ButtonPressedEventHandler ButtonClick;

        protected override RepositoryItem CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override bool IsTextReadOnly => Properties.TextEditStyle != TextEditStyles.Standard;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var buttons = Controls.OfType<Button>().ToList();
            // The buttons are rebuilt only when their count changes, so changing the Kind of an
            // existing button keeps its old glyph here. DevExpress redraws buttons from their
            // current settings.
            if (buttons.Count != Properties.Buttons.Count)
            {
                buttons.ForEach(b => { Controls.Remove(b); b.Dispose(); });
                foreach (var eb in Properties.Buttons)
                {
                    var editorButton = eb;
                    eb.Changed = OnPropertiesChanged;
                    var button = new Button { Dock = DockStyle.Right, Width = 18, TabStop = false, Tag = eb, FlatStyle = FlatStyle.Flat,
                        Text = eb.Kind == ButtonPredefines.Combo ? "▾" : eb.Kind == ButtonPredefines.Up ? "▴" : "…" };
                    button.Click += (s, e) => OnClickButton(editorButton);
                    Controls.Add(button);
                }
            }
            foreach (var button in Controls.OfType<Button>())
                button.Visible = ((EditorButton)button.Tag).Visible;
        }

        protected virtual void OnClickButton(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
    }

    /// <summary>
    /// An editor with a drop-down: it is shown on the editor's form under the editor after
    /// QueryPopUp lets it, and closing raises CloseUp, whose AcceptValue and Value decide EditValue.
    /// </summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        readonly Panel host = new Panel { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Visible = false };

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => host.Visible;

        protected abstract Control PopupControl { get; }

        protected virtual object PopupValue => EditValue;

        protected virtual Size PopupSize => new Size(Math.Max(Width, Properties.PopupFormSize.Width), Properties.PopupFormSize.Height > 0 ? Properties.PopupFormSize.Height : 150);

        /// <summary>
        /// The drop-down is a panel added to the editor's own form, so it is clipped by that form's
        /// client area. DevExpress opens its drop-downs in a separate popup window.
        /// </summary>
        public void ShowPopup()
        {
            var form = FindForm();
            if (IsPopupOpen || form == null || (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True)) return;
            var e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            if (e.Cancel) return;
            var content = PopupControl;
            if (content.Parent != host)
            {
                host.Controls.Clear();
                content.Dock = DockStyle.Fill;
                host.Controls.Add(content);
            }
            content.Visible = true;
            host.Size = PopupSize;
            host.Location = form.PointToClient(PointToScreen(new Point(0, Height)));
            if (host.Parent != form) form.Controls.Add(host);
            host.BringToFront();
            host.Visible = true;
            OnPopupShown();
            Popup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPopupShown() { }

        public void ClosePopup() => ClosePopup(true);

        protected virtual void ClosePopup(bool accept)
        {
            if (!IsPopupOpen) return;
            var e = new CloseUpEventArgs(PopupValue, accept);
            host.Visible = false;
            CloseUp?.Invoke(this, e);
            if (e.AcceptValue) EditValue = e.Value;
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (IsPopupOpen) ClosePopup();
            else ShowPopup();
        }

        protected override void OnBoxKeyDown(KeyEventArgs e)
        {
            if (IsPopupOpen && (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return))
            {
                ClosePopup(e.KeyCode == Keys.Return);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                e.Handled = true;
            }
            else if (IsPopupOpen && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
            {
                MovePopupFocus(e.KeyCode == Keys.Up ? -1 : 1);
                e.Handled = true;
            }
        }

        protected virtual void MovePopupFocus(int delta) { }
    }

    /// <summary>A drop-down list of items; each pick becomes EditValue and Text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        readonly ListBox list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
        int lastIndex = -1;

        public ComboBoxEdit()
        {
            list.Click += (s, e) => ClosePopup();
        }

        public event EventHandler SelectedIndexChanged;

        protected override RepositoryItem CreateProperties() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public int SelectedIndex
        {
            get => ItemIndex(EditValue);
            set => EditValue = value >= 0 && value < ItemCount ? ItemValue(value) : null;
        }

        protected virtual int ItemCount => Properties.Items.Count;
        protected virtual object ItemValue(int index) => Properties.Items[index];
        protected virtual string ItemText(int index) => $"{Properties.Items[index]}";
        protected virtual int ItemIndex(object value) => value == null ? -1 : Properties.Items.IndexOf(value);

        protected override void OnValueShown()
        {
            base.OnValueShown();
            if (SelectedIndex == lastIndex) return;
            lastIndex = SelectedIndex;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (IsHandleCreated) OnValueShown();
        }

        protected override Control PopupControl
        {
            get
            {
                list.Items.Clear();
                for (int i = 0; i < ItemCount; i++) list.Items.Add(ItemText(i));
                list.SelectedIndex = SelectedIndex;
                return list;
            }
        }

        protected override object PopupValue => list.SelectedIndex >= 0 ? ItemValue(list.SelectedIndex) : EditValue;

        protected override void MovePopupFocus(int delta) =>
            list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.SelectedIndex + delta));
    }

    /// <summary>A pick-only list of described values with images.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
        protected override bool IsTextReadOnly => true;
        protected override int ItemCount => Properties.Items.Count;
        protected override object ItemValue(int index) => Properties.Items[index].Value;
        protected override string ItemText(int index) => Properties.Items[index].Description;
        protected override int ItemIndex(object value)
        {
            for (int i = 0; i < ItemCount; i++) if (Equals(ItemValue(i), value)) return i;
            return -1;
        }
        protected override string FormatValue(object value) => ItemIndex(value) is int i && i >= 0 ? ItemText(i) : "";
        protected override object ParseText(string text) => EditValue;
    }

    /// <summary>A colour, shown by name, picked from a drop-down list of named colours.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        readonly ListBox list = new ListBox { BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };

        public ColorEdit()
        {
            // The drop-down lists only non-system named colours. DevExpress's colour drop-down
            // also has pages for custom and system colours.
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
                if (!Color.FromKnownColor(known).IsSystemColor) list.Items.Add(known.ToString());
            list.Click += (s, e) => ClosePopup();
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color { get => EditValue is Color c ? c : Color.Empty; set => EditValue = value; }

        protected override string FormatValue(object value) =>
            !(value is Color c) || c.IsEmpty ? "" : c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}";

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return Color.Empty;
            var parts = text.Split(',');
            if (parts.Length == 3 && parts.All(p => int.TryParse(p, out _)))
                return Color.FromArgb(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
            return Color.FromName(text.Trim());
        }

        protected override Control PopupControl => list;
        protected override object PopupValue => list.SelectedItem == null ? EditValue : Color.FromName((string)list.SelectedItem);
        protected override void MovePopupFocus(int delta) =>
            list.SelectedIndex = Math.Max(0, Math.Min(list.Items.Count - 1, list.SelectedIndex + delta));
    }

    /// <summary>A date typed in the display format or picked in a month calendar.</summary>
    public class DateEdit : PopupBaseEdit
    {
        readonly Panel calendar = new Panel();
        readonly System.Collections.Generic.List<Button> days = new System.Collections.Generic.List<Button>();
        readonly Label month = new Label { Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter, Height = 20 };
        DateTime shownMonth;

        public DateEdit()
        {
            // Buttons are 22 pixels high: Mono draws no text on a lower one.
            var prev = new Button { Text = "<", Size = new Size(24, 22), Location = new Point(0, 0), TabStop = false };
            var next = new Button { Text = ">", Size = new Size(24, 22), Anchor = AnchorStyles.Top | AnchorStyles.Right, TabStop = false };
            prev.Click += (s, e) => ShowMonth(shownMonth.AddMonths(-1));
            next.Click += (s, e) => ShowMonth(shownMonth.AddMonths(1));
            calendar.Controls.Add(prev);
            calendar.Controls.Add(next);
            calendar.Controls.Add(month);
            for (int i = 0; i < 42; i++)
            {
                var day = new Button { Size = new Size(30, 22), Location = new Point(i % 7 * 30, 22 + i / 7 * 22), FlatStyle = FlatStyle.Flat, TabStop = false };
                day.Click += (s, e) => PickDate((DateTime)((Button)s).Tag);
                calendar.Controls.Add(day);
                days.Add(day);
            }
            calendar.Resize += (s, e) => next.Left = calendar.Width - next.Width;
        }

        public event DisableCalendarDateEventHandler DisableCalendarDate;

        protected override RepositoryItem CreateProperties() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        public DateTime DateTime { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }

        protected override Size PopupSize => new Size(Math.Max(Width, 212), 160);

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            if (DateTime.TryParseExact(text, DisplayFormatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                return date;
            return EditValue;
        }

        protected override Control PopupControl
        {
            get
            {
                var date = DateTime == DateTime.MinValue ? DateTime.Today : DateTime;
                ShowMonth(new DateTime(date.Year, date.Month, 1));
                return calendar;
            }
        }

        bool InRange(DateTime date) =>
            date >= Properties.MinValue.Date && (Properties.MaxValue <= Properties.MinValue || date <= Properties.MaxValue);

        /// <summary>Lays out the month's days; a day out of range or disabled by DisableCalendarDate is greyed.</summary>
        void ShowMonth(DateTime first)
        {
            shownMonth = first;
            month.Text = first.ToString("MMMM yyyy", CultureInfo.CurrentCulture);
            var start = first.AddDays(-(int)first.DayOfWeek);
            int i = 0;
            foreach (var day in days)
            {
                var date = start.AddDays(i++);
                day.Tag = date;
                day.Text = date.Day.ToString();
                day.ForeColor = date.Month == first.Month ? SystemColors.ControlText : SystemColors.GrayText;
                day.Enabled = IsSelectable(date);
            }
        }

        bool IsSelectable(DateTime date)
        {
            if (!InRange(date)) return false;
            var e = new DisableCalendarDateEventArgs(date);
            DisableCalendarDate?.Invoke(this, e);
            return !e.IsDisabled;
        }

        DateTime? picked;

        void PickDate(DateTime date)
        {
            if (!IsSelectable(date)) return;
            picked = date;
            ClosePopup();
            picked = null;
        }

        protected override object PopupValue => picked ?? EditValue;
    }

    /// <summary>A time of day typed in the edit mask, kept on the date of the current value.</summary>
    public class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public DateTime Time { get => EditValue is DateTime d ? d : DateTime.MinValue; set => EditValue = value; }

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return null;
            if (DateTime.TryParseExact(text, Properties.Mask.EditMask, CultureInfo.CurrentCulture, DateTimeStyles.None, out var time)
                || DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
                return Time.Date + time.TimeOfDay;
            return EditValue;
        }
    }

    /// <summary>A decimal value, stepped by one with the spin button or the arrow keys within MinValue and MaxValue.</summary>
    public class SpinEdit : ButtonEdit
    {
        protected override RepositoryItem CreateProperties() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value { get => EditValue == null ? 0 : (decimal)EditValue; set => EditValue = value; }

        protected override object NormalizeValue(object value) =>
            value == null || value is string s && s.Length == 0 ? null : (object)Convert.ToDecimal(value, CultureInfo.CurrentCulture);

        protected override object ParseText(string text)
        {
            if (text.Trim().Length == 0) return Properties.AllowNullInput == DefaultBoolean.False ? 0m : (object)null;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number) ? number : EditValue;
        }

        /// <summary>
        /// Always steps by exactly one and ignores any increment setting. DevExpress steps a
        /// SpinEdit by Properties.Increment.
        /// </summary>
        void Spin(int delta)
        {
            var value = Value + delta;
            if (Properties.MaxValue > Properties.MinValue) value = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, value));
            if (!Properties.ReadOnly) EditValue = value;
        }

        /// <summary>
        /// This stub shows a single button, and every click steps the value up. DevExpress's
        /// SpinEdit has separate up and down spin buttons.
        /// </summary>
        protected override void OnClickButton(EditorButton button) { base.OnClickButton(button); Spin(1); }

        protected override void OnBoxKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
            Spin(e.KeyCode == Keys.Up ? 1 : -1);
            e.Handled = true;
        }
    }

    /// <summary>Opens its PopupContainerControl under the editor; the CloseUp handler decides the value.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public event QueryResultValueEventHandler QueryResultValue;

        protected override RepositoryItem CreateProperties() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override Control PopupControl => Properties.PopupControl;

        protected override Size PopupSize => new Size(Math.Max(Width, Properties.PopupControl.Width), Properties.PopupControl.Height);

        protected override object PopupValue
        {
            get
            {
                var e = new QueryResultValueEventArgs(EditValue);
                QueryResultValue?.Invoke(this, e);
                return e.Value;
            }
        }
    }

    public class PopupContainerControl : Panel, ISupportInitialize
    {
        public PopupContainerControl() { Visible = false; BorderStyle = System.Windows.Forms.BorderStyle.None; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : BaseEdit
    {
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };

        public PictureEdit()
        {
            Controls.Add(picture);
            picture.Click += (s, e) => OnClick(e);
        }

        protected override RepositoryItem CreateProperties() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image { get => EditValue as Image; set => EditValue = value; }

        protected override void OnValueShown() => picture.Image = Image;
    }

    /// <summary>Radio buttons for the items; the checked item's value is EditValue.</summary>
    public class RadioGroup : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };

        public RadioGroup() { Controls.Add(panel); }

        protected override RepositoryItem CreateProperties() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i;
                return -1;
            }
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
        }

        protected internal override void OnPropertiesChanged()
        {
            // Radio buttons are rebuilt only when the item count changes, so an item whose
            // Description is changed keeps its old caption here. DevExpress shows each item's
            // current description.
            if (panel.Controls.Count != Properties.Items.Count)
            {
                panel.Controls.Clear();
                for (int i = 0; i < Properties.Items.Count; i++)
                {
                    int index = i;
                    var radio = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, AutoCheck = false };
                    radio.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = index; OnClick(e); };
                    panel.Controls.Add(radio);
                }
            }
            OnValueShown();
        }

        protected override void OnValueShown()
        {
            int selected = SelectedIndex;
            for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == selected;
        }
    }
}
