namespace RaldaNo.Controls
{
    partial class ColorInputPanel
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataValue = new DevExpress.XtraEditors.ColorEdit();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Controls.Add(this.dataValue);
            this.valuePanel.Size = new System.Drawing.Size(263, 43);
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
            this.dataValue.EditValue = System.Drawing.Color.Empty;
            this.dataValue.Location = new System.Drawing.Point(0, 10);
            this.dataValue.Name = "dataValue";
            this.dataValue.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.dataValue.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.dataValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dataValue.Properties.ShowCustomColors = false;
            this.dataValue.Properties.ShowSystemColors = false;
            this.dataValue.Properties.ValidateOnEnterKey = true;
            this.dataValue.Size = new System.Drawing.Size(263, 20);
            this.dataValue.TabIndex = 1;
            this.dataValue.EditValueChanged += new System.EventHandler(this.DataValue_EditValueChanged);
            this.dataValue.Click += new System.EventHandler(this.DataValue_Click);
            this.dataValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataValue_KeyDown);
            // 
            // ColorInputPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ColorInputPanel";
            this.Size = new System.Drawing.Size(340, 43);
            this.ClearControlEvent += new InputPanel.ClearControl(this.ColorInputPanel_ClearControl);
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataValue.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ColorEdit dataValue;
    }
}
