/*
 * Defines the settings item of a grid lookup editor that registers itself under its own editor
 * name and supplies its own grid types. The static constructor adds the registration on first use
 * of the class, linking the name to TDGridLookUpEdit, this item type, the standard grid lookup
 * view info and a button-edit painter. EditorTypeName returns the same name so the two stay
 * matched. CreateViewInstance and CreateGrid replace the base popup view and grid with
 * TDLookUpGridView and TDLookUpGridControl.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Registrator;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;

namespace RaldaNo.Controls
{
    [UserRepositoryItem("RegisterTDGridLookUpEdit")]
    public class RepositoryItemTDGridLookUpEdit : RepositoryItemGridLookUpEdit
    {
        public bool MultiColumnSearch { get; set; }
        public const string TDGridLookUpEditName = "TDGridLookUpEdit";


        public override string EditorTypeName
        {
            get { return TDGridLookUpEditName; }
        }
        static RepositoryItemTDGridLookUpEdit()
        {
            RegisterTDGridLookUpEdit();
        }

        public static void RegisterTDGridLookUpEdit()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(TDGridLookUpEditName, typeof(TDGridLookUpEdit),
                typeof(RepositoryItemTDGridLookUpEdit), typeof(GridLookUpEditBaseViewInfo), new ButtonEditPainter(), true));
        }

        protected override DevExpress.XtraGrid.Views.Base.ColumnView CreateViewInstance()
        {
            return new TDLookUpGridView();
        }
        protected override DevExpress.XtraGrid.GridControl CreateGrid()
        {
            return new TDLookUpGridControl();
        }

    }
}
