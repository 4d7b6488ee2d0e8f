using DevExpress.XtraLayout;

namespace RaldaNo.Controls
{
    partial class TextViewControl
    {
        /// &lt;summary&gt; 
        /// Required designer variable.
        /// &lt;/summary&gt;
        private System.ComponentModel.IContainer components = null;

        /// &lt;summary&gt; 
        /// Clean up any resources being used.
        /// &lt;/summary&gt;
        /// &lt;param name="disposing"&gt;true if managed resources should be disposed; otherwise, false.&lt;/param&gt;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// &lt;summary&gt; 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// &lt;/summary&gt;
        private void InitializeComponent()
        {            
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.valueLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
            this.valuePanel.SuspendLayout();
            this.xtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanel
            // 
            this.valuePanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.valuePanel.Appearance.Options.UseBackColor = true;
            this.valuePanel.Controls.Add(this.xtraScrollableControl);
            this.valuePanel.Size = new System.Drawing.Size(213, 33);
            // 
            // dataCaption
            // 
            this.dataCaption.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.dataCaption.Appearance.Options.UseBackColor = true;
            this.dataCaption.Appearance.Options.UseTextOptions = true;
            this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.dataCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.dataCaption.Size = new System.Drawing.Size(77, 33);
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.valueLabel);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(213, 33);
            this.xtraScrollableControl.TabIndex = 0;            
            // 
            // valueLabel
            // 
            this.valueLabel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.valueLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.valueLabel.Appearance.Options.UseBackColor = true;
            this.valueLabel.Appearance.Options.UseFont = true;
            this.valueLabel.Appearance.Options.UseTextOptions = true;
            this.valueLabel.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.valueLabel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.valueLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.valueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.valueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valueLabel.Location = new System.Drawing.Point(0, 0);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.valueLabel.Size = new System.Drawing.Size(213, 33);
            this.valueLabel.TabIndex = 0;
            this.valueLabel.Text = "valueLabel";
            this.valueLabel.Click += ValueLabel_Click;
            // 
            // TextViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;            
            this.Name = "TextViewControl";
            this.Size = new System.Drawing.Size(290, 33);
            this.ClearControlEvent += TextViewControl_ClearControlEvent;
            ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
            this.valuePanel.ResumeLayout(false);
            this.xtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        public DevExpress.XtraEditors.LabelControl valueLabel;
       
    }
}
