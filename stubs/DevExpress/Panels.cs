// Stand-in for DevExpress WinForms (no registry serves it here): label, panels, button, the
// checked list box and the layout control, with only the members RaldaNo.Controls uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Label, panels, scroll container, button, checked list box and layout control, built on
    /// WinForms controls. The label and the panel copy Appearance colour and font into the control
    /// when its options allow. The checked list box keeps check states itself: bound rows use a
    /// list sized when DataSource is set, and unbound items use Items. Every check change goes
    /// through ItemChecking, then ItemCheck.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
    public enum ImageAlignToText { None, LeftCenter, RightCenter, TopCenter, BottomCenter }
    public enum HighlightStyle { Default, Standard, Skinned }

    /// <summary>Text painted with the Appearance's alignment and wrapping, sized by AutoSizeMode.</summary>
    public class LabelControl : Control
    {
        LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Selectable, false);
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// ImageAlignToText is only stored, and this label never draws an image.
        /// </summary>
        public ImageAlignToText ImageAlignToText { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; FitSize(); } }

        void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseFont) Font = Appearance.Font;
            FitSize();
            Invalidate();
        }

        TextFormatFlags Flags => Appearance.TextFlags(TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);

        void FitSize()
        {
            if (autoSizeMode == LabelAutoSizeMode.None) return;
            var proposed = autoSizeMode == LabelAutoSizeMode.Vertical ? new Size(Width - Padding.Horizontal, int.MaxValue) : new Size(int.MaxValue, int.MaxValue);
            var size = TextRenderer.MeasureText(Text, Font, proposed, Flags | (autoSizeMode == LabelAutoSizeMode.Vertical ? TextFormatFlags.WordBreak : 0));
            if (autoSizeMode == LabelAutoSizeMode.Vertical) Height = size.Height + Padding.Vertical;
            else Width = size.Width + Padding.Horizontal;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitSize(); Invalidate(); }
        /// <summary>Font and Appearance.Font are one setting, so a later appearance change keeps this font.</summary>
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (Appearance.Options.UseFont) Appearance.Font = Font; FitSize(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) FitSize(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var bounds = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            TextRenderer.DrawText(e.Graphics, Text, Font, bounds, Enabled ? ForeColor : SystemColors.GrayText, Flags);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles border;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public new BorderStyles BorderStyle
        {
            get => border;
            set
            {
                border = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        [Browsable(true)]
        public override string Text { get => base.Text; set => base.Text = value; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    public class SimpleButtonImageOptions
    {
        readonly Button owner;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get => owner.Image; set => owner.Image = value; }
        public ImageList ImageList { get => owner.ImageList; set => owner.ImageList = value; }
        public int ImageIndex { get => owner.ImageIndex; set => owner.ImageIndex = value; }
        /// <summary>
        /// Location is only stored, so the WinForms Button places the image, whereas DevExpress
        /// places the image by this value.
        /// </summary>
        public ImageLocation Location { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { ImageOptions = new SimpleButtonImageOptions(this); }
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// ButtonStyle and ToolTip are only stored in this stub, whereas DevExpress draws the
        /// border by ButtonStyle and shows ToolTip on hover.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public string ToolTip { get; set; }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(int index, Rectangle bounds, AppearanceObject appearance) { Index = index; Bounds = bounds; Appearance = appearance; }
        public int Index { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>
    /// A list of items with check boxes, bound (DataSource with DisplayMember and ValueMember) or
    /// unbound (Items). Every check state change asks ItemChecking first, then raises ItemCheck.
    /// </summary>
    public class BaseCheckedListBoxControl : Control, ISupportInitialize
    {
        /// <summary>
        /// Every item is a fixed 18 pixels high here, whatever the font, and both hit testing and
        /// painting rely on it.
        /// </summary>
        const int ItemHeight = 18;
        object dataSource;
        IList rows;
        readonly List<CheckState> boundStates = new List<CheckState>();
        int selectedIndex = -1, updates;

        public BaseCheckedListBoxControl()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
            Items.Changed = Invalidate;
        }

        public event Controls.ItemCheckingEventHandler ItemChecking;
        public event Controls.ItemCheckEventHandler ItemCheck;
        public event EventHandler SelectedValueChanged;
        public event ListBoxDrawItemEventHandler DrawItem;

        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public bool CheckOnClick { get; set; }
        /// <summary>
        /// Any mode other than None acts as single selection in this stub, and HighlightedItemStyle
        /// is never read, whereas DevExpress supports multiple selected items.
        /// </summary>
        public SelectionMode SelectionMode { get; set; } = SelectionMode.One;
        public HighlightStyle HighlightedItemStyle { get; set; }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                rows = value is DataTable table ? table.DefaultView : value as IList;
                boundStates.Clear();
                if (rows != null) boundStates.AddRange(Enumerable.Repeat(CheckState.Unchecked, rows.Count));
                selectedIndex = -1;
                Invalidate();
            }
        }

        public int ItemCount => rows?.Count ?? Items.Count;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (selectedIndex == value) return;
                selectedIndex = value;
                Invalidate();
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object GetItem(int index) => index < 0 || index >= ItemCount ? null : rows != null ? rows[index] : Items[index];

        static object Member(object row, string member) =>
            string.IsNullOrEmpty(member) || row == null ? row
            : row is DataRowView view ? view[member] : TypeDescriptor.GetProperties(row)[member]?.GetValue(row);

        public object GetItemValue(int index) => rows != null ? Member(GetItem(index), ValueMember) : (GetItem(index) as CheckedListBoxItem)?.Value;

        public string GetItemText(int index) => rows != null ? $"{Member(GetItem(index), DisplayMember)}" : $"{GetItem(index)}";

        CheckState GetItemCheckState(int index) => rows != null ? boundStates[index] : Items[index].CheckState;

        public bool GetItemChecked(int index) => GetItemCheckState(index) == CheckState.Checked;

        public void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        void SetItemCheckState(int index, CheckState state)
        {
            var old = GetItemCheckState(index);
            if (old == state) return;
            var e = new ItemCheckingEventArgs(index, state, old);
            OnItemChecking(e);
            if (e.Cancel) return;
            if (rows != null) boundStates[index] = e.NewValue;
            else Items[index].CheckState = e.NewValue;
            Invalidate();
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, e.NewValue));
        }

        protected virtual void OnItemChecking(ItemCheckingEventArgs e) => ItemChecking?.Invoke(this, e);

        public CheckedItemCollection CheckedItems => new CheckedItemCollection(this);

        public class CheckedItemCollection : IEnumerable
        {
            readonly List<object> items;
            internal CheckedItemCollection(BaseCheckedListBoxControl owner) =>
                items = Enumerable.Range(0, owner.ItemCount).Where(owner.GetItemChecked).Select(owner.GetItem).ToList();
            public int Count => items.Count;
            public IEnumerator GetEnumerator() => items.GetEnumerator();
        }

        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (--updates <= 0) { updates = 0; Invalidate(); } }
        public void BeginInit() { }
        public void EndInit() { }

        public object GetViewInfo() => new CheckedListBoxViewInfo((CheckedListBoxControl)this);

        internal int IndexFromPoint(Point point)
        {
            int index = point.Y / ItemHeight;
            return point.Y >= 0 && index < ItemCount ? index : -1;
        }

        internal Rectangle CheckBounds(int index) => new Rectangle(2, index * ItemHeight + 2, ItemHeight - 4, ItemHeight - 4);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int index = IndexFromPoint(e.Location);
            if (index < 0 || SelectionMode == SelectionMode.None || e.Button != MouseButtons.Left) return;
            SelectedIndex = index;
            if (CheckOnClick || CheckBounds(index).Contains(e.Location)) SetItemChecked(index, !GetItemChecked(index));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (SelectionMode == SelectionMode.None) return;
            if (e.KeyCode == Keys.Down && SelectedIndex < ItemCount - 1) SelectedIndex++;
            if (e.KeyCode == Keys.Up && SelectedIndex > 0) SelectedIndex--;
            if (e.KeyCode == Keys.Space && SelectedIndex >= 0) SetItemChecked(SelectedIndex, !GetItemChecked(SelectedIndex));
        }

        /// <summary>Each item asks DrawItem for its colours, then paints its check box and text.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (updates > 0) return;
            for (int i = 0; i < ItemCount; i++)
            {
                var bounds = new Rectangle(0, i * ItemHeight, Width, ItemHeight);
                var appearance = new AppearanceObject
                {
                    BackColor = i == SelectedIndex ? SystemColors.Highlight : BackColor,
                    ForeColor = i == SelectedIndex ? SystemColors.HighlightText : ForeColor,
                };
                DrawItem?.Invoke(this, new ListBoxDrawItemEventArgs(i, bounds, appearance));
                using (var brush = new SolidBrush(appearance.BackColor)) e.Graphics.FillRectangle(brush, bounds);
                ControlPaint.DrawCheckBox(e.Graphics, CheckBounds(i), GetItemChecked(i) ? ButtonState.Checked : ButtonState.Normal);
                TextRenderer.DrawText(e.Graphics, GetItemText(i), Font, new Rectangle(ItemHeight + 2, bounds.Y, Width - ItemHeight, ItemHeight),
                    Enabled ? appearance.ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl { }
}

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// This is an empty Panel here, so child controls keep their own bounds, whereas DevExpress
    /// arranges them in layout items.
    /// </summary>
    public class LayoutControl : System.Windows.Forms.Panel { }
}
