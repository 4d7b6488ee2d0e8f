using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace RaldaNo.Controls
{
    /// <summary>
    /// Design-time drop-down that edits a property by picking "False" or "True" from a list.
    /// </summary>
    public class BooleanEditor : UITypeEditor
    {
        private IWindowsFormsEditorService m_EditorService = null;
        private ITypeDescriptorContext m_Context;

        private IServiceProvider m_Provider;

        private readonly ListBox m_List = new ListBox();
        public BooleanEditor()
        {
            // Create the list of editable values and a handler for the ValueChanged event
            m_List.Items.AddRange(new string[]{"False", "True"});
            m_List.SelectedValueChanged += new EventHandler(ListValueChanged);
        }
        /// <summary>
        /// Converts the picked text through the property's own converter, so the target type
        /// decides how "True" and "False" are parsed.
        /// </summary>
        private void ListValueChanged(object sender, EventArgs e)
        {
            // Context and provider are only set once EditValue has run; before that the selection
            // is not written back.
            if (m_Provider != null && m_Context != null)
            {
                // We must find the variable to update. Use the instance of the primary class
                m_Context.PropertyDescriptor.SetValue(m_Context.Instance, m_Context.PropertyDescriptor.Converter.ConvertFrom(string.Format("{0}", m_List.SelectedItem)));
                m_Context.OnComponentChanged(); // Marks the component as edited
            }
            // Runs even when nothing was written, so the drop-down always closes after a pick.
            m_EditorService.CloseDropDown(); // Closes the list
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }
        /// <summary>
        /// The list is shared across calls, so the stored context is whichever property was edited
        /// last.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Save the context for the ValueChanged event handler
            m_Context = context;
            m_Provider = provider;
            // Get the edit service from the provider
            m_EditorService = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
            // Shows the list created by the constructor
            m_EditorService.DropDownControl(m_List);
            // The new value is written by the change handler, so the incoming value is returned
            // unchanged.
            return value;
        }
    }
}
