/*
 * View options for TDGridView that show the footer by default; DefaultValue(true) matches the
 * constructor, so only false gets serialized.
 */
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
  class TDGridViewOptionsView : GridOptionsView
  {
    public TDGridViewOptionsView()
    {
      ShowFooter = true;
    }

    [DefaultValue(true)]
    public override bool ShowFooter
    {
      get
      {
        return base.ShowFooter;
      }

      set
      {
        base.ShowFooter = value;
      }
    }
  }
}
