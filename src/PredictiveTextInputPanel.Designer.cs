namespace RaldaNo.Controls
{
    partial class PredictiveTextInputPanel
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
            this.dataValue = new TdTextEdit();
            this.hidePopupTimer = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.dataValue);
            this.valuePanel.Size = new System.Drawing.Size(195, 39);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Size = new System.Drawing.Size(77, 39);
            // 
            // dataValue
            // 
            this.dataValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataValue.IsEnterInputKey = false;
            this.dataValue.Location = new System.Drawing.Point(0, 9);
            this.dataValue.Name = "dataValue";
            this.dataValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.dataValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataValue.Size = new System.Drawing.Size(195, 20);
            this.dataValue.TabIndex = 1;
            this.dataValue.EditValueChanged += new System.EventHandler(this.DataValue_EditValueChanged);
            this.dataValue.Click += new System.EventHandler(this.DataValue_Click);
            this.dataValue.Enter += new System.EventHandler(this.DataValue_Enter);
            this.dataValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataValue_KeyDown);
            this.dataValue.Leave += new System.EventHandler(this.DataValue_Leave);
            // 
            // hidePopupTimer
            // 
            this.hidePopupTimer.Tick += new System.EventHandler(this.HidePopupTimer_Tick);
            // 
            // PredictiveTextInputPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PredictiveTextInputPanel";
            this.Size = new System.Drawing.Size(272, 39);
            this.ClearControlEvent += new InputPanel.ClearControl(this.TextInputPanel_ClearControlEvent);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private TdTextEdit dataValue;
        private System.Windows.Forms.Timer hidePopupTimer;
    }
}
