namespace RaldaNo.Controls {

	partial class TDImageComboBoxControl {

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit;
		private DevExpress.Utils.ImageCollection largeImageCollection;
		private DevExpress.Utils.ImageCollection smallImageCollection;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDImageComboBoxControl));
			this.imageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.largeImageCollection = new DevExpress.Utils.ImageCollection();
			this.smallImageCollection = new DevExpress.Utils.ImageCollection();
			((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
			this.valuePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// valuePanel
			// 
			this.valuePanel.Controls.Add(this.imageComboBoxEdit);
			this.valuePanel.Size = new System.Drawing.Size(181, 32);
			// 
			// dataCaption
			// 
			this.dataCaption.Appearance.Options.UseTextOptions = true;
			this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.dataCaption.Size = new System.Drawing.Size(77, 32);
			// 
			// imageComboBoxEdit
			// 
			this.imageComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.imageComboBoxEdit.Location = new System.Drawing.Point(0, 5);
			this.imageComboBoxEdit.Name = "imageComboBoxEdit";
			this.imageComboBoxEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
			this.imageComboBoxEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
			this.imageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.imageComboBoxEdit.Properties.LargeImages = this.largeImageCollection;
			this.imageComboBoxEdit.Properties.SmallImages = this.smallImageCollection;
			this.imageComboBoxEdit.Size = new System.Drawing.Size(181, 20);
			this.imageComboBoxEdit.TabIndex = 0;
			this.imageComboBoxEdit.EditValueChanged += new System.EventHandler(this.imageComboBoxEdit_EditValueChanged);
			this.imageComboBoxEdit.Click += new System.EventHandler(this.imageComboBoxEdit_Click);
			// 
			// largeImageCollection
			// 
			this.largeImageCollection.ImageSize = new System.Drawing.Size(24, 24);
			this.largeImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("largeImageCollection.ImageStream")));
			this.largeImageCollection.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// smallImageCollection
			// 
			this.smallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("smallImageCollection.ImageStream")));
			this.smallImageCollection.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// TDImageComboBoxControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TDImageComboBoxControl";
			this.Size = new System.Drawing.Size(258, 32);
			((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
			this.valuePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.largeImageCollection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.smallImageCollection)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
