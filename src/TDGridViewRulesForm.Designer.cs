namespace RaldaNo.Controls {

	partial class TDGridViewRulesForm {

		private System.ComponentModel.IContainer components;
		private TDGridControl gridRuleGridControl;
		private TDGridView gridRuleGridView;
		private DevExpress.XtraGrid.Columns.GridColumn ruleGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.gridRuleGridControl = new TDGridControl();
			this.gridRuleGridView = new TDGridView();
			this.ruleGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.gridRuleGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRuleGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridRuleGridControl
			// 
			this.gridRuleGridControl.AllowDrop = true;
			this.gridRuleGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridRuleGridControl.Location = new System.Drawing.Point(0, 0);
			this.gridRuleGridControl.MainView = this.gridRuleGridView;
			this.gridRuleGridControl.Name = "gridRuleGridControl";
			this.gridRuleGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemMemoEdit1});
			this.gridRuleGridControl.Size = new System.Drawing.Size(437, 403);
			this.gridRuleGridControl.TabIndex = 3;
			this.gridRuleGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridRuleGridView});
			// 
			// gridRuleGridView
			// 
			this.gridRuleGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.ruleGridColumn,
			this.descriptionGridColumn});
			this.gridRuleGridView.GridControl = this.gridRuleGridControl;
			this.gridRuleGridView.Name = "gridRuleGridView";
			this.gridRuleGridView.OptionsCustomization.AllowGroup = false;
			this.gridRuleGridView.OptionsDetail.EnableMasterViewMode = false;
			this.gridRuleGridView.OptionsDetail.ShowDetailTabs = false;
			this.gridRuleGridView.OptionsPrint.ExpandAllGroups = false;
			this.gridRuleGridView.OptionsPrint.PrintFilterInfo = true;
			this.gridRuleGridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridRuleGridView.OptionsView.RowAutoHeight = true;
			this.gridRuleGridView.OptionsView.ShowAutoFilterRow = true;
			this.gridRuleGridView.OptionsView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
			this.gridRuleGridView.OptionsView.ShowDetailButtons = false;
			this.gridRuleGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.gridRuleGridView.OptionsView.ShowGroupPanel = false;
			this.gridRuleGridView.TextEmptyForeground = "";
			this.gridRuleGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridRuleGridView_PopupMenuShowing);
			// 
			// ruleGridColumn
			// 
			this.ruleGridColumn.Caption = "Rule";
			this.ruleGridColumn.ColumnEdit = this.repositoryItemMemoEdit1;
			this.ruleGridColumn.FieldName = "Rule";
			this.ruleGridColumn.Name = "ruleGridColumn";
			this.ruleGridColumn.OptionsColumn.AllowEdit = false;
			this.ruleGridColumn.OptionsColumn.AllowFocus = false;
			this.ruleGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.ruleGridColumn.Visible = true;
			this.ruleGridColumn.VisibleIndex = 0;
			this.ruleGridColumn.Width = 185;
			// 
			// descriptionGridColumn
			// 
			this.descriptionGridColumn.Caption = "Description";
			this.descriptionGridColumn.ColumnEdit = this.repositoryItemMemoEdit1;
			this.descriptionGridColumn.FieldName = "Description";
			this.descriptionGridColumn.ImageAlignment = System.Drawing.StringAlignment.Center;
			this.descriptionGridColumn.ImageIndex = 0;
			this.descriptionGridColumn.Name = "descriptionGridColumn";
			this.descriptionGridColumn.OptionsColumn.AllowEdit = false;
			this.descriptionGridColumn.OptionsColumn.AllowFocus = false;
			this.descriptionGridColumn.OptionsColumn.ReadOnly = true;
			this.descriptionGridColumn.Visible = true;
			this.descriptionGridColumn.VisibleIndex = 1;
			this.descriptionGridColumn.Width = 548;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// TDGridViewRulesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(437, 403);
			this.Controls.Add(this.gridRuleGridControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "TDGridViewRulesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Grid Rules";
			((System.ComponentModel.ISupportInitialize)(this.gridRuleGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRuleGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
