/*
 * Supplies a grid control and grid view for lookup popups in which typed text can filter across
 * several columns. The control makes the custom view its default and registers a registrator for
 * it. When the owning repository item has MultiColumnSearch set, the view splits the search text
 * on spaces and requires every word to match at least one visible string column. Otherwise the
 * base filtering applies.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
    internal class TDLookUpGridControl : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            // The name passed here is the same string the view returns from ViewName.
            return CreateView("TDLookUpGridView");
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new TDLookUpGridInfoRegistrator());
        }
    }

    public class TDLookUpGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        protected override string ViewName
        {
            get { return "TDLookUpGridView"; }
        }

        public TDLookUpGridView()
            : this(null)
        {
        }

        public TDLookUpGridView(GridControl grid)
            : base(grid)
        {
        }

        protected internal virtual string GetExtraFilterText()
        {
            return ExtraFilterText;
        }

        protected internal virtual RepositoryItemTDGridLookUpEdit GetLookUpOwner()
        {
            return LookUpOwner as RepositoryItemTDGridLookUpEdit;
        }

        protected override string OnCreateLookupDisplayFilter(string text, string displayMember)
        {
            RepositoryItemTDGridLookUpEdit editOwner = (LookUpOwner as RepositoryItemTDGridLookUpEdit);
            if (editOwner == null || !editOwner.MultiColumnSearch)
            {
                return base.OnCreateLookupDisplayFilter(text, displayMember);
            }
            List<CriteriaOperator> searchCriteria = new List<CriteriaOperator>();
            string[] tokens = text.Split(new char[] { ' ' });
            foreach (string token in tokens)
            {
                List<CriteriaOperator> tokenCriterion = new List<CriteriaOperator>();
                foreach (GridColumn col in Columns)
                {
                    // Only visible string columns take part, so hidden or non-text columns never
                    // match a word.
                    if (col.Visible && col.ColumnType == typeof(string))
                    {
                        // Contains is used for the Contains and Default filter modes, and every
                        // other mode uses StartsWith.
                        tokenCriterion.Add(new FunctionOperator(
                            editOwner.PopupFilterMode == PopupFilterMode.Contains || editOwner.PopupFilterMode == PopupFilterMode.Default ? FunctionOperatorType.Contains : FunctionOperatorType.StartsWith,
                            new OperandProperty(col.FieldName),
                            new OperandValue(token)
                        ));
                    }
                }
                searchCriteria.Add(new GroupOperator(GroupOperatorType.Or, tokenCriterion));
            }
            // For text "ab cd" and visible string columns Name and City, the result is (Name
            // contains ab or City contains ab) and (Name contains cd or City contains cd).
            CriteriaOperator filter = new GroupOperator(GroupOperatorType.And, searchCriteria);
            return filter.ToString();
        }
    }
}
