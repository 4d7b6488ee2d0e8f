/*
 * Builds one window that holds a grid and several of the library's editors, all fed from the same
 * in-memory list of four Fruit rows, and then runs it. The grid, the check list and the lookup
 * bind to that list directly. The search panel filters the list through the callback passed to
 * Init. Navigation is set up only after the form has first been shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace RaldaNo.Controls.Example
{
    public class Fruit
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public bool IsActive { get; set; } = true;
    }

    /// <summary>A form with a few of the library's controls bound to sample rows.</summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // IsActive defaults to true, so Banana is the only inactive row.
            var fruits = new List<Fruit>
            {
                new Fruit { Id = 1, Description = "Apple", Code = "AP" },
                new Fruit { Id = 2, Description = "Apricot", Code = "AC" },
                new Fruit { Id = 3, Description = "Banana", Code = "BA", IsActive = false },
                new Fruit { Id = 4, Description = "Cherry", Code = "CH" },
            };

            var form = new Form { Text = "RaldaNo.Controls example", Width = 640, Height = 560 };
            var grid = new TDGridControl { Dock = DockStyle.Fill };
            var view = (TDGridView)grid.MainView;
            view.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "Description", Caption = "Fruit", Visible = true },
                new GridColumn { FieldName = "Code", Caption = "Code", Visible = true },
                new GridColumn { FieldName = "IsActive", Caption = "Active", Visible = true },
            });
            grid.DataSource = fruits;

            var search = new PredictiveTextInputPanel { Caption = "Search", DisplayMember = "Description", ValueMember = "Id", MinTextLengthForSearch = 2, Dock = DockStyle.Top };
            // The callback answers straight away with up to count rows whose Description begins
            // with the typed text, ignoring case. For example, "ap" gives Apple and Apricot.
            search.Init((text, count, callback) =>
                callback(text, fruits.Where(f => f.Description.StartsWith(text, StringComparison.OrdinalIgnoreCase)).Take(count).ToList()));
            var price = new TDDecimalControl { Caption = "Price", EditMask = "n2", Dock = DockStyle.Top };
            price.Value = 2.5m;
            var date = new TDDateControl { Name = "harvestDate", Caption = "Harvest", Dock = DockStyle.Top, Date = DateTime.Today };
            var basket = new TDCheckListControl { Caption = "Basket", DisplayMember = "Description", ValueMember = "Id", Dock = DockStyle.Top, Height = 100 };
            basket.DataSource = fruits;
            basket.SetSelectedRefList("~1~4~");
            var fruit = new TDLookUpEdit { Caption = "Fruit", DisplayMember = "Description", ValueMember = "Id", Dock = DockStyle.Top };
            fruit.DataSource = fruits;
            fruit.CurrentIdValue = 2;

            // WinForms lays out docking from the end of the collection backwards. So fruit sits
            // topmost, with basket, date, price and search beneath it, and the Fill grid, added
            // first, takes the space that is left.
            form.Controls.AddRange(new Control[] { grid, search, price, date, basket, fruit });
            form.Shown += (s, e) =>
            {
                NavigationManager.Instance.Register(form);
                NavigationManager.Instance.ActivateFirstControl(form);
            };
            Application.Run(form);
        }
    }
}
