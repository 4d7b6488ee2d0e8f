using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace RaldaNo.Controls
{
  partial class TDIntegerControl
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TDIntegerControl));
      this.spinEdit = new DevExpress.XtraEditors.SpinEdit();
      this.groupComboPlusButtonPanel = new DevExpress.XtraEditors.PanelControl();
      this.clearValueSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.components = new System.ComponentModel.Container();
      this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).BeginInit();
      this.valuePanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).BeginInit();
      this.groupComboPlusButtonPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // valuePanel
      // 
      this.valuePanel.Controls.Add(this.groupComboPlusButtonPanel);
      this.valuePanel.Size = new System.Drawing.Size(109, 30);
      // 
      // dataCaption
      // 
      this.dataCaption.Appearance.Options.UseTextOptions = true;
      this.dataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.dataCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.dataCaption.Size = new System.Drawing.Size(77, 30);
      // 
      // spinEdit
      // 
      this.spinEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.spinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spinEdit.Location = new System.Drawing.Point(0, 0);
      this.spinEdit.Name = "spinEdit";
      this.spinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.spinEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
      this.spinEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.spinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spinEdit.Properties.EditFormat.FormatString = "n0";
      this.spinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spinEdit.Properties.Mask.EditMask = "n0";
      this.spinEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      this.spinEdit.Properties.Mask.ShowPlaceHolders = false;
      this.spinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.spinEdit.Size = new System.Drawing.Size(87, 20);
      this.spinEdit.TabIndex = 1;
      this.spinEdit.EditValueChanged += new System.EventHandler(this.spinEdit_EditValueChanged);
      this.spinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.spinEdit_EditValueChanging);
      this.spinEdit.Click += new System.EventHandler(this.spinEdit_Click);
      // 
      // groupComboPlusButtonPanel
      // 
      this.groupComboPlusButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.groupComboPlusButtonPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.groupComboPlusButtonPanel.Controls.Add(this.spinEdit);
      this.groupComboPlusButtonPanel.Controls.Add(this.clearValueSimpleButton);
      this.groupComboPlusButtonPanel.Location = new System.Drawing.Point(0, 5);
      this.groupComboPlusButtonPanel.Name = "groupComboPlusButtonPanel";
      this.groupComboPlusButtonPanel.Size = new System.Drawing.Size(109, 20);
      this.groupComboPlusButtonPanel.TabIndex = 7;
      // 
      // clearValueSimpleButton
      // 
      this.clearValueSimpleButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.clearValueSimpleButton.ImageOptions.ImageIndex = 0;
      this.clearValueSimpleButton.ImageOptions.ImageList = this.buttonImageList;
      this.clearValueSimpleButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
      this.clearValueSimpleButton.Location = new System.Drawing.Point(87, 0);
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
      // TDIntegerControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "TDIntegerControl";
      this.Size = new System.Drawing.Size(186, 30);
      this.ClearControlEvent += new RaldaNo.Controls.InputPanel.ClearControl(this.TDIntegerControl_ClearControlEvent);
      this.ValueChangedEvent += new RaldaNo.Controls.InputPanel.ValueChangedHandler(this.TDIntegerControl_ValueChangedEvent);
      ((System.ComponentModel.ISupportInitialize)(this.valuePanel)).EndInit();
      this.valuePanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.spinEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupComboPlusButtonPanel)).EndInit();
      this.groupComboPlusButtonPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.SpinEdit spinEdit;
    private DevExpress.XtraEditors.PanelControl groupComboPlusButtonPanel;
    private SimpleButton clearValueSimpleButton;
    private System.Windows.Forms.ImageList buttonImageList;
  }
}
