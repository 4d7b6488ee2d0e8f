namespace RaldaNo.Controls {

	partial class TDImageControl {

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PictureEdit pictureEdit;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
			this.valuePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// valuePanel
			// 
			this.valuePanel.Controls.Add(this.pictureEdit);
			this.valuePanel.Size = new System.Drawing.Size(79, 35);
			// 
			// dataCaption
			// 
			this.dataCaption.Appearance.Options.UseTextOptions = true;
			this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.dataCaption.Size = new System.Drawing.Size(77, 35);
			// 
			// pictureEdit
			// 
			this.pictureEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.pictureEdit.Location = new System.Drawing.Point(0, 5);
			this.pictureEdit.Name = "pictureEdit";
			this.pictureEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.pictureEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.pictureEdit.Size = new System.Drawing.Size(24, 24);
			this.pictureEdit.TabIndex = 0;
			this.pictureEdit.Click += new System.EventHandler(this.pictureEdit_Click);
			// 
			// TDImageControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TDImageControl";
			this.Size = new System.Drawing.Size(156, 35);
			((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
			this.valuePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
