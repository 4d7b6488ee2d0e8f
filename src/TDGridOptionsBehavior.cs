/*
 * Grid behavior options whose Editable setting is set to false in the constructor, with a
 * DefaultValue attribute of false to match that starting value.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace RaldaNo.Controls
{
    public class TDGridOptionsBehavior : GridOptionsBehavior
    {
        public TDGridOptionsBehavior(ColumnView view) : base(view)
        {
            Editable = false;
        }

        [DefaultValue(false)]
        public override bool Editable
        {
            get
            {
                return base.Editable;
            }

            set
            {
                base.Editable = value;
            }
        }
    }
}
