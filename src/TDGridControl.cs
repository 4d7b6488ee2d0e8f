/*
 * A grid control that, on its first load outside the designer, passes every date display format
 * and date edit mask in its column views through DateFormatHelper.GetFormat. Each lookup gets the
 * current format and a key built from the form type, view, column and repository item names. New
 * views default to TDGridView.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using RaldaNo.Logger;

namespace RaldaNo.Controls
{
  public class TDGridControl : GridControl
  {
    static readonly ILogWrapper m_Log = LogWrapperManager.GetLogWrapper(MethodBase.GetCurrentMethod().DeclaringType);

    public TDGridControl()
    {
      // The handler detaches itself at the end, so the formats are rewritten once per control.
      Load += TDGridControl_Load;
    }

    private void TDGridControl_Load(object sender, EventArgs e)
    {
      // Skipped at design time, so the formats the designer shows and serializes are left as they
      // are.
      if (DesignMode) return;

      Form parentForm = FindForm();
      // With form type App.MainForm, view gridView1 and column colDate, the display key is
      // "App.MainForm.gridView1.colDate.DisplayFormat.FormatString"; without a form the key starts
      // at the view name.
      string keyPrefix = parentForm == null ? string.Empty : (parentForm.GetType().FullName + ".");

      foreach (BaseView view in Views)
      {
        // Only column views have columns; other view types are skipped.
        ColumnView gridView = view as ColumnView;

        if (gridView == null)
        {
          continue;
        }

        foreach (GridColumn column in gridView.Columns)
        {
          if (column == null)
          {
            continue;
          }

          if (column.DisplayFormat != null &&
            column.DisplayFormat.FormatType == DevExpress.Utils.FormatType.DateTime)
          {
            column.DisplayFormat.FormatString =
              DateFormatHelper.GetFormat(
                column.DisplayFormat.FormatString,
                keyPrefix + gridView.Name + "." + column.Name + ".DisplayFormat.FormatString");
          }

          // Date editors attached to a column get their own keys, which include the repository
          // item name, for both the display format and the edit mask.
          var repositoryItemDateEdit = column.ColumnEdit as RepositoryItemDateEdit;
          if (repositoryItemDateEdit != null)
          {
            if (repositoryItemDateEdit.DisplayFormat != null)
            {
              repositoryItemDateEdit.DisplayFormat.FormatString =
                DateFormatHelper.GetFormat(
                repositoryItemDateEdit.DisplayFormat.FormatString,
                keyPrefix + gridView.Name + "." + column.Name + "." + repositoryItemDateEdit.Name + ".DisplayFormat.FormatString");
            }

            repositoryItemDateEdit.EditMask =
              DateFormatHelper.GetFormat(repositoryItemDateEdit.EditMask,
              keyPrefix + gridView.Name + "." + column.Name + "." + repositoryItemDateEdit.Name + ".EditMask");
          }
        }
      }

      Load -= TDGridControl_Load;
    }


    protected override BaseView CreateDefaultView()
    {
      // This name must match a registered view; TDGridView reports the same ViewName.
      return CreateView("TDGridView");
    }

    protected override void RegisterAvailableViewsCore(InfoCollection collection)
    {
      base.RegisterAvailableViewsCore(collection);
      collection.Add(new TDGridInfoRegistrator());
    }
  }
}
