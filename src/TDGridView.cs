/*
 * A grid view that debounces focused row notifications. Each focus change stores the newest pair
 * of handles and restarts a one-shot 200 ms timer; when the timer fires, the base notification is
 * posted to the synchronization context captured at construction, so a burst of moves raises one
 * event. RefreshData keeps the focus at the same visible index and clears the one-row cache used
 * by GetRowCached. The view can also paint a message over an empty grid and uses option classes
 * that show the footer and its menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Timer = System.Timers.Timer;


namespace RaldaNo.Controls
{
  public class TDGridView : GridView
  {
    private readonly Timer m_RaiseFocusedRowChangedTimer;
    private List<GridRule> m_GridRuleList;
    /// <summary>
    /// Written and read under m_TimerLocker, by the UI thread and the timer thread; only the pair
    /// stored last is raised.
    /// </summary>
    private volatile Tuple<int, int> m_FocusedRowChanges;
    /// <summary>
    /// A one-entry cache mapping a row handle to its row object, cleared on each refresh.
    /// </summary>
    private Tuple<int, object> m_CachedRowObject;

    protected override string ViewName
    {
      get { return "TDGridView"; }
    }

    public List<GridRule> GridRuleList
    {
      get
      {
        return m_GridRuleList ?? (m_GridRuleList = new List<GridRule>());
      }
    }

    public string TextEmptyForeground
    {
      get
      {
        return m_TextEmptyForeground;
      }

      set
      {
        m_TextEmptyForeground = value;
        // Removing first keeps the handler from being attached twice when the text is set
        // repeatedly.
        CustomDrawEmptyForeground -= DrawTextEmptyForeground;
        if (!String.IsNullOrEmpty(m_TextEmptyForeground))
        {
          CustomDrawEmptyForeground += DrawTextEmptyForeground;
        }
      }
    }

    public bool IsRefreshing { get; private set; }


    public TDGridView()
      : this(null)
    {
    }

    private readonly object m_TimerLocker = new object();
    /// <summary>
    /// Captured on the thread that builds the view, so delayed events are raised back on that
    /// thread.
    /// </summary>
    private readonly SynchronizationContext m_SyncContext = SynchronizationContext.Current;
    private string m_TextEmptyForeground = string.Empty;

    public TDGridView(GridControl grid)
      : base(grid)
    {
      m_RaiseFocusedRowChangedTimer = new Timer(200) {AutoReset = false};
      m_RaiseFocusedRowChangedTimer.Elapsed += delegate
        {
          lock (m_TimerLocker)
          {
            m_RaiseFocusedRowChangedTimer.Stop();

            // The current pair is passed as state; the type check skips a null value.
            m_SyncContext.Post(
              delegate(object s)
              {
                if (s is Tuple<int, int>)
                {
                  var tup = s as Tuple<int, int>;
                  base.RaiseFocusedRowChanged(tup.Item1, tup.Item2);
                }
              },
              m_FocusedRowChanges);
          }
        };
    }

    /// <summary>
    /// Moves from 1 to 2 and then 2 to 3 within 200 ms stop the timer and overwrite the pair, so
    /// only (2, 3) is raised, about 200 ms after the last move.
    /// </summary>
    protected override void RaiseFocusedRowChanged(int prevFocused, int focusedRowHandle)
    {
      lock (m_TimerLocker)
      {
        m_RaiseFocusedRowChangedTimer.Stop();
        m_FocusedRowChanges = new Tuple<int, int>(prevFocused, focusedRowHandle);
        m_RaiseFocusedRowChangedTimer.Start();
      }
    }

    protected void DrawTextEmptyForeground(object sender, CustomDrawEventArgs e)
    {
      if (String.IsNullOrEmpty(TextEmptyForeground))
      {
        return;
      }

      // The message is drawn bold, two points larger than the view font, centred in the bounds.
      using (var font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size + 2, FontStyle.Bold))
      using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Alignment = StringAlignment.Center })
      {
        e.Cache.DrawString(TextEmptyForeground, font, Brushes.DarkGray, e.Bounds, format);
      }
    }

    protected override GridOptionsMenu CreateOptionsMenu()
    {
      return new TDGridViewOptionsMenu();
    }

    protected override ColumnViewOptionsView CreateOptionsView()
    {
      return new TDGridViewOptionsView();
    }

    protected override ColumnViewOptionsBehavior CreateOptionsBehavior()
    {
      return new TDGridOptionsBehavior(this);
    }

    public override void RefreshData()
    {
      try
      {
        IsRefreshing = true;
        m_CachedRowObject = null;
        // On the auto-filter row only a plain refresh is done, with no focus restore.
        if (FocusedRowHandle == GridControl.AutoFilterRowHandle)
        {
          base.RefreshData();
          return;
        }

        // The visible index is saved rather than the handle, so focus returns to the same
        // on-screen position.
        int savedVisibleRowHandle = GetVisibleIndex(FocusedRowHandle);
        if (FocusedRowHandle >= 0 && GetMasterRowExpanded(FocusedRowHandle))
        {
          DataController.DoRefresh();
        }
        else
        {
          base.RefreshData();
        }

        int newFocusedRowHandle = GetVisibleRowHandle(savedVisibleRowHandle);
        // If the saved index no longer has a row (int.MinValue), for example index 7 after the
        // rows drop to 5, focus goes to the last visible row.
        if (newFocusedRowHandle == int.MinValue && RowCount >= 1)
        {
          newFocusedRowHandle = GetVisibleRowHandle(RowCount - 1);
        }

        FocusedRowHandle = newFocusedRowHandle;
      }
      finally
      {
        // Cleared even if the refresh throws; while it is true, handlers can tell the focus change
        // comes from a refresh.
        IsRefreshing = false;
      }
    }

    public void FocusFindEdit()
    {
      if (FindPanel == null)
      {
        return;
      }

      FindPanel.Focus();
      FindPanel.FocusFindEdit();
    }

    public void ShowGridRules()
    {
      using (var form = new TDGridViewRulesForm(GridRuleList))
      {
        form.ShowDialog();
      }
    }

    public object GetRowCached(int rowHandle)
    {
      // Negative handles return null without a lookup or a cache update.
      if (rowHandle < 0)
      {
        return null;
      }

      if (m_CachedRowObject != null && m_CachedRowObject.Item1 == rowHandle)
      {
        return m_CachedRowObject.Item2;
      }

      object row = GetRow(rowHandle);
      m_CachedRowObject = new Tuple<int, object>(rowHandle, row);
      return row;
    }
  }
}
