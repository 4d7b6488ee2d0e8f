/*
 * Menu options for TDGridView with the footer menu on by default; DefaultValue(true) matches the
 * constructor, so only false gets serialized.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
  class TDGridViewOptionsMenu : GridOptionsMenu
  {
    public TDGridViewOptionsMenu()
    {
      EnableFooterMenu = true;
    }

    [DefaultValue(true)]
    public override bool EnableFooterMenu
    {
      get
      {
        return base.EnableFooterMenu;
      }

      set
      {
        base.EnableFooterMenu = value;
      }
    }
  }
}
