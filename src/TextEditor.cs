/*
 * Reports a drop-down edit style, but EditValue shows no control and returns the value's string
 * form, with null giving an empty string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaNo.Controls
{
    public class TextEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            TextBox txt = new TextBox() { Text = string.Format("{0}", value), Size = new Size(200, 140), Multiline = false, BorderStyle = BorderStyle.None};
            return txt.Text;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
