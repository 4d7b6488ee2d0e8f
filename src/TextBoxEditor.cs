/*
 * Property-grid editor that shows a multiline text box in a drop-down, filled with the value's
 * string form. It returns the edited text after the drop-down closes, so the result is always a
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RaldaNo.Controls
{
    public class TextBoxEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService  edSvc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
            // Formatting with "{0}" turns null into an empty string; the using block disposes the
            // box after its text has been read.
            using (TextBox txt = new TextBox() { Text = string.Format("{0}", value), Size = new Size(200, 140), Multiline = true, ScrollBars = ScrollBars.Both, BorderStyle = BorderStyle.None})
            {
                // DropDownControl blocks until the drop-down closes, so Text holds the user's edit
                // when it is returned.
                edSvc.DropDownControl(txt);
                return txt.Text;
            }
        }
    }
}
