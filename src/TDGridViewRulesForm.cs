/*
 * Shows a list of grid rules in a read-only, two-column grid and removes the min/max
 * conditional-formatting entry from each popup menu the grid builds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls {
	public partial class TDGridViewRulesForm : Form {

		private readonly List<GridRule> m_GridRuleList;

		private TDGridViewRulesForm() {
			InitializeComponent();
		}

		public TDGridViewRulesForm(List<GridRule> gridRuleList) : this() {
			m_GridRuleList = gridRuleList;
			gridRuleGridControl.BeginUpdate();
			gridRuleGridControl.DataSource = m_GridRuleList;
			gridRuleGridControl.EndUpdate();
		}

		private void gridRuleGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e) {
			// Where the grid supplies no menu, such as on a row cell, there is nothing to drop.
			if (e.Menu == null)
				return;
			// Walks the menu backwards so that removing an item does not shift the items still to
			// be checked; a forward loop would skip the entry after each removal.
			for (int i = e.Menu.Items.Count - 1; i >= 0; i--) {
				DXMenuItem item = e.Menu.Items[i];

				if (GridStringId.MenuConditionalFormattingFromMinMax.Equals(item.Tag)) {
					e.Menu.Items.Remove(item);
				}
			}
		}
	}
}
