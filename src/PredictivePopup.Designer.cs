using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace RaldaNo.Controls
{
    partial class PredictivePopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.rootPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.gridControl = new TDGridControl();
            this.gridView = new TDGridView();
            this.idGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.isSelectedRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.rootPanelControl)).BeginInit();
            this.rootPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isSelectedRepositoryItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // rootPanelControl
            // 
            this.rootPanelControl.Controls.Add(this.gridControl);
            this.rootPanelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rootPanelControl.Location = new System.Drawing.Point(0, 0);
            this.rootPanelControl.Name = "rootPanelControl";
            this.rootPanelControl.Size = new System.Drawing.Size(278, 209);
            this.rootPanelControl.TabIndex = 0;
            // 
            // gridControl
            // 
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(2, 2);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.isSelectedRepositoryItemCheckEdit});
            this.gridControl.Size = new System.Drawing.Size(274, 205);
            this.gridControl.TabIndex = 3;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.Click += new System.EventHandler(this.GridControl_Click);
            this.gridControl.Enter += new System.EventHandler(this.GridControl_Enter);
            this.gridControl.Leave += new System.EventHandler(this.GridControl_Leave);
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedCell.BackColor = System.Drawing.Color.LightSkyBlue;
            this.gridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.idGridColumn,
            this.descriptionGridColumn});
            this.gridView.GridControl = this.gridControl;
            this.gridView.Name = "gridView";
            this.gridView.OptionsView.ColumnAutoWidth = false;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.TextEmptyForeground = "";
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridView_KeyDown);
            this.gridView.DoubleClick += new System.EventHandler(this.GridView_DoubleClick);
            // 
            // idGridColumn
            // 
            this.idGridColumn.Caption = "Id";
            this.idGridColumn.FieldName = "Id";
            this.idGridColumn.Name = "idGridColumn";
            this.idGridColumn.OptionsColumn.AllowEdit = false;
            this.idGridColumn.OptionsColumn.AllowFocus = false;
            this.idGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.idGridColumn.OptionsColumn.ReadOnly = true;
            // 
            // descriptionGridColumn
            // 
            this.descriptionGridColumn.Caption = "Description";
            this.descriptionGridColumn.FieldName = "Description";
            this.descriptionGridColumn.Name = "descriptionGridColumn";
            this.descriptionGridColumn.Visible = true;
            this.descriptionGridColumn.VisibleIndex = 0;
            this.descriptionGridColumn.Width = 261;
            // 
            // isSelectedRepositoryItemCheckEdit
            // 
            this.isSelectedRepositoryItemCheckEdit.AutoHeight = false;
            this.isSelectedRepositoryItemCheckEdit.Caption = "Check";
            this.isSelectedRepositoryItemCheckEdit.Name = "isSelectedRepositoryItemCheckEdit";
            // 
            // PredictivePopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rootPanelControl);
            this.Name = "PredictivePopup";
            this.Size = new System.Drawing.Size(278, 209);
            ((System.ComponentModel.ISupportInitialize)(this.rootPanelControl)).EndInit();
            this.rootPanelControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isSelectedRepositoryItemCheckEdit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl rootPanelControl;
        private TDGridView gridView;
        private TDGridControl gridControl;
        private GridColumn idGridColumn;
        private RepositoryItemCheckEdit isSelectedRepositoryItemCheckEdit;
        private GridColumn descriptionGridColumn;
    }
}
