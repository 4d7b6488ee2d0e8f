using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;

namespace RaldaNo.Controls
{
    partial class TDComboBoxControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton clearValueSimpleButton;
        private Panel groupComboPlusButtonPanel;
        private ImageList buttonImageList;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDComboBoxControl));
            this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.groupComboPlusButtonPanel = new System.Windows.Forms.Panel();
            this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            this.groupComboPlusButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
            this.valuePanel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.valuePanel.Size = new System.Drawing.Size(388, 34);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 34);
            // 
            // clearValueSimpleButton
            // 
            this.clearValueSimpleButton.Dock = DockStyle.Right;
            this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
            this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
            this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.clearValueSimpleButton.Location = new System.Drawing.Point(366, 0);
            this.clearValueSimpleButton.Name = "clearValueSimpleButton";
            this.clearValueSimpleButton.Size = new System.Drawing.Size(22, 20);
            this.clearValueSimpleButton.TabIndex = 2;
            this.clearValueSimpleButton.TabStop = false;
            this.clearValueSimpleButton.ToolTip = "Clear value";
            this.clearValueSimpleButton.Click += new System.EventHandler(this.clearValueSimpleButton_Click);
            // 
            // buttonImageList
            // 
            this.buttonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImageList.ImageStream")));
            this.buttonImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.buttonImageList.Images.SetKeyName(0, "Clear.png");
            // 
            // groupComboPlusButtonPanel
            // 
            this.groupComboPlusButtonPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.groupComboPlusButtonPanel.Controls.Add(this.comboBoxEdit);
            this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
            this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 7);
            this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
            this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(388, 20);
            this.groupComboPlusButtonPanel.TabIndex = 5;
            // 
            // comboBoxEdit
            // 
            this.comboBoxEdit.Dock = DockStyle.Fill;
            this.comboBoxEdit.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit.Name = "comboBoxEdit";
            this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit.Size = new System.Drawing.Size(366, 20);
            this.comboBoxEdit.TabIndex = 1;
            this.comboBoxEdit.TextChanged += new System.EventHandler(this.comboBoxEdit_TextChanged);
            this.comboBoxEdit.Click += new System.EventHandler(this.comboBoxEdit_Click);
            // 
            // TDComboBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDComboBoxControl";
            this.Size = new System.Drawing.Size(465, 34);
            this.Load += new System.EventHandler(this.TDComboBoxControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            this.groupComboPlusButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
