namespace RaldaNo.Controls
{
    partial class TDBooleanIntControl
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

        private void InitializeComponent()
        {
            this.dataValue = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.dataValue);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // 
            // dataValue
            // 
            this.dataValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataValue.EditValue = "";
            this.dataValue.Location = new System.Drawing.Point(0, 10);
            this.dataValue.Name = "dataValue";
            this.dataValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.dataValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataValue.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataValue.Size = new System.Drawing.Size(258, 20);
            this.dataValue.TabIndex = 1;
            this.dataValue.SelectedIndexChanged += new System.EventHandler(this.DataValue_SelectedIndexChanged);
            this.dataValue.Click += new System.EventHandler(this.DataValue_Click);
            this.dataValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataValue_KeyDown);
            // 
            // TDBooleanIntControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDBooleanIntControl";
            this.ClearControlEvent += new InputPanel.ClearControl(this.TDBooleanIntControl_ClearControlEvent);
            this.Load += new System.EventHandler(this.TDBooleanIntControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.ComboBoxEdit dataValue;
    }
}
