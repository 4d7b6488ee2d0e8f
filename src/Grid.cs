/*
 * Grid support types: a column collection editor that merges items into the existing list, a rule
 * and description pair, and registrators that tell the grid control how to build the TD views by
 * name. The look-up registrator also supplies a painter. It highlights the popup filter text in
 * cells and gives the focused row system highlight colors before the grid's own drawing runs.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using System.ComponentModel;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
	#region GridColumnCollectionEditor 
	public class GridColumnCollectionEditor : System.ComponentModel.Design.CollectionEditor 
	{
		public GridColumnCollectionEditor(Type type) : base(type) { }

		protected override Type CreateCollectionItemType() {
    		return typeof(GridColumn);
		}

		/// <summary>
		/// Adds only the items the list does not already contain and returns the same list
		/// instance, so items removed in the dialog remain in the list. If editValue is not an
		/// IList, the base behaviour is used.
		/// </summary>
		protected override object SetItems(object editValue, object[] value) 
		{ 
			IList list = editValue as IList;
			if (list != null) 
			{
			    foreach(object s in value) {
			        if (!list.Contains(s)) 
						list.Add(s);
			    }
			    return list;
			}
			return base.SetItems(editValue, value);
		} 
	}
	#endregion

	public class GridRule
	{
		public string Rule { get; private set; }
		public string Description { get; private set; }

		public GridRule(string rule, string description)
		{
			Rule = rule;
			Description = description;
		}
	}

	#region TDGridInfoRegistrator
	public class TDGridInfoRegistrator : GridInfoRegistrator 
	{
		/// <summary>
		/// The view name the grid control matches when it creates TDGridView instances.
		/// </summary>
		public override string ViewName { get { return "TDGridView"; } }

		public override BaseView CreateView(GridControl grid) { return new TDGridView(grid); }
	}

	#endregion

	#region TDLookUpGridInfoRegistrator
	class TDLookUpGridInfoRegistrator : GridInfoRegistrator 
	{
		public override string ViewName { get { return "TDLookUpGridView"; } }

		public override BaseViewPainter CreatePainter(BaseView view) { return new TDLookUpGridPainter((GridView)view); }

		public override BaseView CreateView(GridControl grid) { return new TDLookUpGridView(grid); }
	}
	#endregion

	#region TDLookUpGridPainter
	class TDLookUpGridPainter : GridPainter 
	{
		#region Constructor
		public TDLookUpGridPainter(GridView view) : base(view) { }
		#endregion

		/// <summary>
		/// Casts the base view, which throws InvalidCastException if the painter is attached to a
		/// view of another type.
		/// </summary>
		public virtual TDLookUpGridView View { get { return (TDLookUpGridView)base.View; } }

		#region DrawRowCell
		protected override void DrawRowCell(GridViewDrawArgs e, GridCellInfo cell) 
		{
			// A null owner skips the search highlighting entirely, but the focused-row colors
			// still apply.
			RepositoryItemTDGridLookUpEdit edit = View.GetLookUpOwner();
			// With multi-column search, every cell highlights the popup filter text, matched by
			// substring in Contains and Default mode, as the filter does, and otherwise from the start.
			if (edit != null && edit.MultiColumnSearch)
			{ 
				cell.ViewInfo.MatchedStringUseContains = edit.PopupFilterMode == PopupFilterMode.Contains || edit.PopupFilterMode == PopupFilterMode.Default;
				cell.ViewInfo.MatchedString = View.GetExtraFilterText(); 
				e.ViewInfo.UpdateCellAppearance(cell);
			}

			// Set after the appearance refresh above, so the refresh cannot overwrite them.
			if (cell.RowHandle == View.FocusedRowHandle) 
			{
				cell.Appearance.ForeColor = SystemColors.ActiveCaptionText;
				cell.Appearance.BackColor = SystemColors.Highlight;
			}

			// Base drawing runs last, so it uses the adjusted colors and the matched string.
			base.DrawRowCell (e, cell);
		}
		#endregion
	}
	#endregion
}
