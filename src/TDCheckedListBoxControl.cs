using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace RaldaNo.Controls
{
    /// <summary>
    /// The checked list box of TDCheckListControl; while IsReadOnly is set, no item's check state
    /// changes.
    /// </summary>
    public class TDCheckedListBoxControl : CheckedListBoxControl
    {
        public bool IsReadOnly { get; set; }

        protected override void OnItemChecking(ItemCheckingEventArgs e)
        {
            if (IsReadOnly)
            {
                e.Cancel = true;
                return;
            }

            base.OnItemChecking(e);
        }
    }
}
