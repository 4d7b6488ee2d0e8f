namespace RaldaNo.Controls
{
    partial class TDTimeControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDTimeControl));
            this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.groupComboPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
            this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.components = new System.ComponentModel.Container();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).BeginInit();
            this.groupComboPlusButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
            this.valuePanel.Size = new System.Drawing.Size(97, 37);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 37);
            // 
            // timeEdit
            // 
            this.timeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeEdit.EditValue = new System.DateTime(((long)(0)));
            this.timeEdit.Location = new System.Drawing.Point(0, 0);
            this.timeEdit.Name = "timeEdit";
            this.timeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.timeEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.timeEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEdit.Properties.DisplayFormat.FormatString = "HH:mm";
            this.timeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEdit.Properties.EditFormat.FormatString = "HH:mm";
            this.timeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEdit.Properties.Mask.EditMask = "HH:mm";
            this.timeEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            this.timeEdit.Properties.ValidateOnEnterKey = true;
            this.timeEdit.Size = new System.Drawing.Size(75, 20);
            this.timeEdit.TabIndex = 0;
            this.timeEdit.EditValueChanged += new System.EventHandler(this.timeEdit_EditValueChanged);
            this.timeEdit.Click += new System.EventHandler(this.timeEdit_Click);
            this.timeEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.timeEdit_KeyDown);
            // 
            // groupComboPlusButtonPanel
            // 
            this.groupComboPlusButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupComboPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupComboPlusButtonPanel.Controls.Add(this.timeEdit);
            this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
            this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 9);
            this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
            this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(97, 20);
            this.groupComboPlusButtonPanel.TabIndex = 7;
            // 
            // clearValueSimpleButton
            // 
            this.clearValueSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
            this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.clearValueSimpleButton.Location = new System.Drawing.Point(75, 0);
            this.clearValueSimpleButton.Name = "clearValueSimpleButton";
            this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
            this.clearValueSimpleButton.TabIndex = 1;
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
            // TDTimeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDTimeControl";
            this.Size = new System.Drawing.Size(174, 37);
            this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TDTimeControl_ClearControlEvent);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).EndInit();
            this.groupComboPlusButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private DevExpress.XtraEditors.PanelControl groupComboPlusButtonPanel;
        private DevExpress.XtraEditors.SimpleButton clearValueSimpleButton;
        private System.Windows.Forms.ImageList buttonImageList;

    }
}
