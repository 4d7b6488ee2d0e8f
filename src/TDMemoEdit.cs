/*
 * Registers a custom memo editor in the editor registry under the name "TDMemoEdit". The
 * registration pairs the editor with its repository item and with a view info that turns off the
 * mask box while disabled. Both static constructors call Register, so the first of the two classes
 * to be used performs the registration. Subscribers to OnCreateMenu can change or replace the
 * editor's context menu.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace RaldaNo.Controls
{
    public class TDMemoEditViewInfo : MemoEditViewInfo
    {
        public TDMemoEditViewInfo(RepositoryItem item) : base(item) { }

        protected override bool AllowMaskBoxWhenDisabled { get { return false; } }
    }

    [System.ComponentModel.DesignerCategory("")]
    [UserRepositoryItem("Register")]
    public class TDRepositoryItemMemoEdit : RepositoryItemMemoEdit
    {
        /// <summary>
        /// Must equal the literal returned by TDMemoEdit.EditorTypeName so that the editor and its
        /// repository item resolve to the same registration.
        /// </summary>
        internal const string EditorName = "TDMemoEdit";

        public override string EditorTypeName { get { return EditorName; } }

        static TDRepositoryItemMemoEdit() { Register(); }
        
        public static void Register()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, 
                typeof(TDMemoEdit), 
                typeof(TDRepositoryItemMemoEdit), 
                typeof(TDMemoEditViewInfo), 
                new MemoEditPainter(), true));
        }
    }

    [System.ComponentModel.DesignerCategory("")]
    public class TDMemoEdit : MemoEdit
    {
        public delegate DXPopupMenu OnCreateMenuDelegate(DXPopupMenu defaultMenu);
        public event OnCreateMenuDelegate OnCreateMenu;

        static TDMemoEdit() { TDRepositoryItemMemoEdit.Register(); }

        public override string EditorTypeName { get { return "TDMemoEdit"; } }
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public new TDRepositoryItemMemoEdit Properties { get { return base.Properties as TDRepositoryItemMemoEdit; } }

        protected override DXPopupMenu CreateMenu()
        {
            DXPopupMenu menu = base.CreateMenu();
            
            // Every subscriber receives the same default menu; when several are attached, only the
            // last one's return value is used.
            if (OnCreateMenu != null)
                return OnCreateMenu(menu);

            return menu;
        }
    }
}
