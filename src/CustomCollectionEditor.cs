/*
 * Collection editor that keeps the form it created, so it can detect a nested edit. If EditValue
 * is called while that form is still visible, the request goes to a new plain CollectionEditor for
 * the same type. That keeps the open form in use for the outer edit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    public class CustomCollectionEditor : CollectionEditor
    {
        CollectionForm m_CollectionForm;

        public CustomCollectionEditor(Type type) : base(type) { }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            if (m_CollectionForm != null && m_CollectionForm.Visible == true)
                return new CollectionEditor(CollectionType).EditValue(context, provider, value);

            return base.EditValue(context, provider, value);
        }

        protected override CollectionForm CreateCollectionForm()
        {
            // Stored so that EditValue can check its Visible state.
            m_CollectionForm = base.CreateCollectionForm();
            return m_CollectionForm;
        }
    }
}
