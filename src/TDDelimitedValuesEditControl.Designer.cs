namespace RaldaNo.Controls
{
  partial class TDDelimitedValuesEditControl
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
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.popupContainerControl = new DevExpress.XtraEditors.PopupContainerControl();
      this.checkedListBox = new System.Windows.Forms.CheckedListBox();
      this.buttonEditAddNew = new DevExpress.XtraEditors.ButtonEdit();
      this.popupContainerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
      this.labelDataCaption = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).BeginInit();
      this.popupContainerControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditAddNew.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // panelControl1
      // 
      this.panelControl1.Controls.Add(this.popupContainerControl);
      this.panelControl1.Controls.Add(this.popupContainerEdit);
      this.panelControl1.Controls.Add(this.labelDataCaption);
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 0);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(272, 27);
      this.panelControl1.TabIndex = 0;
      // 
      // popupContainerControl
      // 
      this.popupContainerControl.Controls.Add(this.checkedListBox);
      this.popupContainerControl.Controls.Add(this.buttonEditAddNew);
      this.popupContainerControl.Location = new System.Drawing.Point(101, 23);
      this.popupContainerControl.Name = "popupContainerControl";
      this.popupContainerControl.Size = new System.Drawing.Size(348, 225);
      this.popupContainerControl.TabIndex = 4;
      // 
      // checkedListBox
      // 
      this.checkedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.checkedListBox.FormattingEnabled = true;
      this.checkedListBox.Location = new System.Drawing.Point(0, 20);
      this.checkedListBox.Name = "checkedListBox";
      this.checkedListBox.Size = new System.Drawing.Size(348, 205);
      this.checkedListBox.TabIndex = 1;
      this.checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_ItemCheck);
      this.checkedListBox.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_SelectedIndexChanged);
      // 
      // buttonEditAddNew
      // 
      this.buttonEditAddNew.Dock = System.Windows.Forms.DockStyle.Top;
      this.buttonEditAddNew.Location = new System.Drawing.Point(0, 0);
      this.buttonEditAddNew.Name = "buttonEditAddNew";
      this.buttonEditAddNew.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Up)});
      this.buttonEditAddNew.Size = new System.Drawing.Size(348, 20);
      this.buttonEditAddNew.TabIndex = 2;
      this.buttonEditAddNew.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditAddNew_ButtonClick);
      this.buttonEditAddNew.EditValueChanged += new System.EventHandler(this.buttonEditAddNew_EditValueChanged);
      this.buttonEditAddNew.KeyUp += new System.Windows.Forms.KeyEventHandler(this.buttonEditAddNew_KeyUp);
      // 
      // popupContainerEdit
      // 
      this.popupContainerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
        | System.Windows.Forms.AnchorStyles.Right)));
      this.popupContainerEdit.EditValue = "";
      this.popupContainerEdit.ImeMode = System.Windows.Forms.ImeMode.On;
      this.popupContainerEdit.Location = new System.Drawing.Point(100, 4);
      this.popupContainerEdit.Name = "popupContainerEdit";
      this.popupContainerEdit.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
      this.popupContainerEdit.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.popupContainerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.popupContainerEdit.Properties.EditValueChangedDelay = 100;
      this.popupContainerEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
      this.popupContainerEdit.Properties.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
      this.popupContainerEdit.Properties.PopupControl = this.popupContainerControl;
      this.popupContainerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
      this.popupContainerEdit.Size = new System.Drawing.Size(169, 20);
      this.popupContainerEdit.TabIndex = 3;
      this.popupContainerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit_QueryResultValue);
      this.popupContainerEdit.Popup += new System.EventHandler(this.popupContainerEdit_Popup);
      this.popupContainerEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit_QueryPopUp);
      this.popupContainerEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupContainerEdit_CloseUp);
      this.popupContainerEdit.EditValueChanged += new System.EventHandler(this.popupContainerEdit_EditValueChanged);
      this.popupContainerEdit.Click += new System.EventHandler(this.popupContainerEdit_Click);
      // 
      // labelDataCaption
      // 
      this.labelDataCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelDataCaption.Appearance.Options.UseFont = true;
      this.labelDataCaption.Appearance.Options.UseTextOptions = true;
      this.labelDataCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelDataCaption.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
      this.labelDataCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelDataCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelDataCaption.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
      this.labelDataCaption.Location = new System.Drawing.Point(2, 2);
      this.labelDataCaption.Name = "labelDataCaption";
      this.labelDataCaption.Size = new System.Drawing.Size(92, 23);
      this.labelDataCaption.TabIndex = 0;
      this.labelDataCaption.Text = "Data Caption";
      this.labelDataCaption.Click += new System.EventHandler(this.labelDataCaption_Click);
      // 
      // TDDelimitedValuesEditControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelControl1);
      this.MaximumSize = new System.Drawing.Size(0, 27);
      this.MinimumSize = new System.Drawing.Size(272, 27);
      this.Name = "TDDelimitedValuesEditControl";
      this.Size = new System.Drawing.Size(272, 27);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl)).EndInit();
      this.popupContainerControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.buttonEditAddNew.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit.Properties)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl labelDataCaption;
    private DevExpress.XtraEditors.PopupContainerControl popupContainerControl;
    private System.Windows.Forms.CheckedListBox checkedListBox;
    private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit;
    private DevExpress.XtraEditors.ButtonEdit buttonEditAddNew;
  }
}
