/*
 * A grid lookup editor that uses RepositoryItemTDGridLookUpEdit, registered by its static
 * constructor before the first instance is used. While the base type-to-find search runs,
 * assignments to EditValue are dropped, and FindItem returns 0 for any text.
 */
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
  public class TDGridLookUpEdit : DevExpress.XtraEditors.GridLookUpEdit
  {
    static TDGridLookUpEdit()
    {
      RepositoryItemTDGridLookUpEdit.RegisterTDGridLookUpEdit();
    }

    private bool m_EditValueDisallowChangeFlag;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public new RepositoryItemTDGridLookUpEdit Properties
    {
      // The cast gives null if the base repository item is of another type.
      get { return base.Properties as RepositoryItemTDGridLookUpEdit; }
    }

    public override object EditValue
    {
      get
      {
        return base.EditValue;
      }

      set
      {
        // While the flag is set, any assigned value is silently ignored.
        if (!m_EditValueDisallowChangeFlag)
        {
          base.EditValue = value;
        }
      }
    }

    public override string EditorTypeName
    {
      get { return "TDGridLookUpEdit"; }
    }

    public void RefreshData()
    {
      Properties.View.RefreshData();
    }

    protected override void ProcessFindItem(KeyPressHelper helper, char pressedKey)
    {
      m_EditValueDisallowChangeFlag = true; // to not allow to select "Edit Text"
      base.ProcessFindItem(helper, pressedKey);
      m_EditValueDisallowChangeFlag = false;
    }

    /// <summary>
    /// Returns 0 for every text and start index.
    /// </summary>
    protected override int FindItem(string text, int startIndex)
    {
      return 0;
    }
  }
}
