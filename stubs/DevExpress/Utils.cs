// Stand-in for DevExpress WinForms (no registry serves it here): appearance, formats, image
// collections, menus and the drawing cache, with only the members RaldaNo.Controls uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Imitates DevExpress appearance, format, image-list, menu and drawing-cache classes; setters
    /// on formats, text options and appearances call a change callback, which the owning repository
    /// item forwards to its editor.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Format string applied to values shown as text.</summary>
    public class FormatInfo
    {
        internal Action Changed;
        string formatString = "";
        public FormatType FormatType { get; set; }
        public string FormatString { get => formatString; set { formatString = value; Changed?.Invoke(); } }

        public void Assign(FormatInfo info)
        {
            FormatType = info.FormatType;
            FormatString = info.FormatString;
        }

        public string Format(object value) => Format(value, FormatString);

        public static string Format(object value, string format) =>
            value is IFormattable f && !string.IsNullOrEmpty(format) ? f.ToString(format, CultureInfo.CurrentCulture) : $"{value}";
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; Changed?.Invoke(); } }
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours, font and text layout of a painted element; Changed tells its owner.</summary>
    public class AppearanceObject
    {
        public event EventHandler Changed;
        Color back, fore; Font font;
        public AppearanceObject() { TextOptions.Changed = OnChanged; }
        public Color BackColor { get => back; set { back = value; OnChanged(); } }
        public Color ForeColor { get => fore; set { fore = value; OnChanged(); } }
        public Font Font { get => font ?? Control.DefaultFont; set { font = value; OnChanged(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        internal TextFormatFlags TextFlags(TextFormatFlags singleLine = TextFormatFlags.SingleLine)
        {
            var flags = TextOptions.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : singleLine;
            flags |= TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter
                : TextOptions.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= TextOptions.VAlignment == VertAlignment.Top ? TextFormatFlags.Top
                : TextOptions.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            return flags;
        }
    }

    public class ImageCollectionStreamer { }

    /// <summary>A list of images that editors refer to by index.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public Color TransparentColor { get; set; }
        public ImageCollectionStreamer ImageStream { get; set; }
        public void AddImage(Image image) => Images.Add(image);
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.Utils.Editors
{
    public class AttributesEditor : System.Drawing.Design.UITypeEditor { }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing surface handed to custom-draw handlers.</summary>
    public class GraphicsCache
    {
        public Graphics Graphics { get; }
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);
    }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem(string caption, EventHandler click = null) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXSubMenuItem : DXMenuItem
    {
        public DXSubMenuItem(string caption = "") : base(caption) { }
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        /// <summary>Shows the items as a context menu of the control at the point.</summary>
        public void ShowPopup(Control control, Point point)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                var i = item;
                strip.Items.Add(i.Caption, null, (s, e) => i.OnClick());
            }
            strip.Show(control, point);
        }
    }

    public class DXPopupMenu : DXSubMenuItem { }
}
