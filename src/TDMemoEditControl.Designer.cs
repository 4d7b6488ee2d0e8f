namespace RaldaNo.Controls
{
    partial class TDMemoEditControl
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dataValue = new RaldaNo.Controls.TDMemoEdit();

            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).BeginInit();
            this.SuspendLayout();

            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.dataValue);
            this.valuePanel.Size = new System.Drawing.Size(258, 123);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 123);
            // 
            // dataValue
            // 
            this.dataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataValue.Location = new System.Drawing.Point(0, 0);
            this.dataValue.Margin = new System.Windows.Forms.Padding(0);
            this.dataValue.Name = "dataValue";
            this.dataValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.dataValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataValue.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.dataValue.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.dataValue.Size = new System.Drawing.Size(258, 123);
            this.dataValue.TabIndex = 1;

            this.dataValue.Click += new System.EventHandler(this.dataValue_Click);
            this.dataValue.MouseEnter += new System.EventHandler(this.DataValue_MouseEnter);
            this.dataValue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataValue_MouseUp);

            // TDMemoEditControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TDMemoEditControl";
            this.Size = new System.Drawing.Size(335, 123);
            this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TextInputPanel_ClearControlEvent);

            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private RaldaNo.Controls.TDMemoEdit dataValue;
    }
}
