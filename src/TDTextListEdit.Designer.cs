namespace RaldaNo.Controls
{
    partial class TDTextListEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl groupComboPlusButtonPanel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;
        private DevExpress.XtraEditors.SimpleButton clearValueSimpleButton;
        private System.Windows.Forms.ImageList buttonImageList;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDTextListEdit));
            this.groupComboPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.components = new System.ComponentModel.Container();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).BeginInit();
            this.groupComboPlusButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
            this.valuePanel.Size = new System.Drawing.Size(378, 34);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 34);
            // 
            // groupComboPlusButtonPanel
            // 
            this.groupComboPlusButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupComboPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupComboPlusButtonPanel.Controls.Add(this.comboBoxEdit);
            this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
            this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 7);
            this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
            this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(378, 20);
            this.groupComboPlusButtonPanel.TabIndex = 6;
            // 
            // comboBoxEdit
            // 
            this.comboBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit.Name = "comboBoxEdit";
            this.comboBoxEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.comboBoxEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit.Properties.MaxLength = 64;
            this.comboBoxEdit.Size = new System.Drawing.Size(356, 20);
            this.comboBoxEdit.TabIndex = 7;
            this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.comboBoxEdit_EditValueChanged);
            this.comboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.comboBoxEdit_EditValueChanging);
            this.comboBoxEdit.Click += new System.EventHandler(this.comboBoxEdit_Click);
            // 
            // clearValueSimpleButton
            // 
            this.clearValueSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
            this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.clearValueSimpleButton.Location = new System.Drawing.Point(356, 0);
            this.clearValueSimpleButton.Name = "clearValueSimpleButton";
            this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
            this.clearValueSimpleButton.TabIndex = 8;
            this.clearValueSimpleButton.TabStop = false;
            this.clearValueSimpleButton.ToolTip = "Clear value";
            this.clearValueSimpleButton.Visible = false;
            this.clearValueSimpleButton.Click += new System.EventHandler(this.clearValueSimpleButton_Click);
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.buttonImageList.Images.SetKeyName(0, "Clear.png");
            // 
            // TDTextListEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDTextListEdit";
            this.Size = new System.Drawing.Size(455, 34);
            this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TDTextListEdit_ClearControlEvent);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).EndInit();
            this.groupComboPlusButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
