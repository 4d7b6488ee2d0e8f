/*
 * A WinForms user control that pairs a left-docked caption label with a fill-docked value panel.
 * Derived controls can reach both through protected fields. Caption, margin and color properties
 * write straight through to those two children. Enabled and ViewMode both go through
 * SetVisibilityMode, which walks the whole child control tree to set editor state and then
 * recolors mandatory controls. The Notify helpers, Clear and the Tab redirect act only while
 * m_EventsEnabled is true, which BeginUpdate clears and EndUpdate restores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BaseCheckedListBoxControl = DevExpress.XtraEditors.BaseCheckedListBoxControl;


namespace RaldaNo.Controls
{
	public class InputPanel : UserControl, IVisibility, ITabPress
	{
		#region Declarations

		private IContainer components;
		protected PanelControl valuePanel;
		protected LabelControl dataCaption;

		#endregion

		#region Delegates

		public delegate void ValueChangingHandler(object sender, ChangingEventArgs e);

		public delegate void ValueChangedHandler(object sender);

		public delegate void TabPressHandler(object sender);

		public delegate void MyKeyDown(object sender, KeyEventArgs e);

		public delegate void MyKeyPress(object sender, KeyPressEventArgs e);

		public delegate void ClearControl();

		#endregion

		#region Events

		public event ClearControl ClearControlEvent;
		public event MyKeyDown MyKeyDownEvent;
		public event KeyPressEventHandler MyKeyPressEvent;
		public event ValueChangedHandler ValueChangedEvent;
		public event ValueChangingHandler ValueChangingEvent;
		public event InvalidValueExceptionEventHandler InvalidValue;
		public event TabPressExtendedHandler TabPressExtendedEvent;

		#endregion

		#region Public Properties

		/// <summary>
		/// SetMandatoryColors uses these three colors: MandatoryColor is the background of
		/// mandatory controls outside view mode, NonMandatoryColor is every other background, and
		/// ViewModeTextColor is the text color in view mode.
		/// </summary>
		protected Color MandatoryColor { get; } = Color.Wheat;

		protected Color NonMandatoryColor { get; } = SystemColors.Window;

		protected Color ViewModeTextColor { get; } = SystemColors.ControlText;

		[Description("Indicates the caption for this Selector.")]
		[Editor(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Caption
		{
			get => m_Caption;

			set {
				// Null and empty captions are both stored as "", so the getter never returns null
				// and the label text is cleared in either case.
				if (string.IsNullOrEmpty(value)) {
					m_Caption = "";
					dataCaption.Text = m_Caption;
					return;
				}

				m_Caption = value;
				dataCaption.Text = m_Caption;
			}
		}

		[Description("Indicates the caption dock ")]
		public DockStyle CaptionDock
		{
			get => dataCaption.Dock;

			set {
				// A left-docked label's width is what counts, but once docked to the top its
				// height does, so it is fixed at 25; other dock values keep the current size.
				if (value == DockStyle.Top) dataCaption.Height = 25;
				dataCaption.Dock = value;
			}
		}

		[Description("Indicates the caption alignment.")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment CaptionAlignment
		{
			// Maps the DevExpress vertical and horizontal pair back to a ContentAlignment. Any
			// pair not listed, such as one using Default, falls back to MiddleLeft. For example,
			// InitializeComponent sets Center and Center, so the getter reports MiddleCenter.
			get {
				var vAlignment = dataCaption.Appearance.TextOptions.VAlignment;
				var hAlignment = dataCaption.Appearance.TextOptions.HAlignment;

				switch (vAlignment) {
					case VertAlignment.Top:
						if (hAlignment == HorzAlignment.Near) return ContentAlignment.TopLeft;
						if (hAlignment == HorzAlignment.Center) return ContentAlignment.TopCenter;
						if (hAlignment == HorzAlignment.Far) return ContentAlignment.TopRight;
						break;
					case VertAlignment.Center:
						if (hAlignment == HorzAlignment.Near) return ContentAlignment.MiddleLeft;
						if (hAlignment == HorzAlignment.Center) return ContentAlignment.MiddleCenter;
						if (hAlignment == HorzAlignment.Far) return ContentAlignment.MiddleRight;
						break;
					case VertAlignment.Bottom:
						if (hAlignment == HorzAlignment.Near) return ContentAlignment.BottomLeft;
						if (hAlignment == HorzAlignment.Center) return ContentAlignment.BottomCenter;
						if (hAlignment == HorzAlignment.Far) return ContentAlignment.BottomRight;
						break;
				}

				return ContentAlignment.MiddleLeft;
			}

			set {
				// A value outside the nine listed cases leaves both alignments at Default, which
				// the getter then reports as MiddleLeft.
				var vAlignment = VertAlignment.Default;
				var hAlignment = HorzAlignment.Default;
				switch (value) {
					case ContentAlignment.TopLeft:
						vAlignment = VertAlignment.Top;
						hAlignment = HorzAlignment.Near;
						break;
					case ContentAlignment.TopCenter:
						vAlignment = VertAlignment.Top;
						hAlignment = HorzAlignment.Center;
						break;
					case ContentAlignment.TopRight:
						vAlignment = VertAlignment.Top;
						hAlignment = HorzAlignment.Far;
						break;
					case ContentAlignment.MiddleLeft:
						vAlignment = VertAlignment.Center;
						hAlignment = HorzAlignment.Near;
						break;
					case ContentAlignment.MiddleCenter:
						vAlignment = VertAlignment.Center;
						hAlignment = HorzAlignment.Center;
						break;
					case ContentAlignment.MiddleRight:
						vAlignment = VertAlignment.Center;
						hAlignment = HorzAlignment.Far;
						break;
					case ContentAlignment.BottomLeft:
						vAlignment = VertAlignment.Bottom;
						hAlignment = HorzAlignment.Near;
						break;
					case ContentAlignment.BottomCenter:
						vAlignment = VertAlignment.Bottom;
						hAlignment = HorzAlignment.Center;
						break;
					case ContentAlignment.BottomRight:
						vAlignment = VertAlignment.Bottom;
						hAlignment = HorzAlignment.Far;
						break;
				}

				dataCaption.Appearance.TextOptions.VAlignment = vAlignment;
				dataCaption.Appearance.TextOptions.HAlignment = hAlignment;
			}
		}

		[Description("Indicates the Width of caption for this ComboBox.")]
		[Editor(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public int CaptionWidth
		{
			get => dataCaption.Width;

			set => dataCaption.Width = value;
		}

		[Description("Indicates the Width of left value panel for this ComboBox.")]
		[DefaultValue(0)]
		public int LeftValueMargin
		{
			get => m_LeftValueMargin;

			set {
				m_LeftValueMargin = value;
				// Padding is rebuilt from both stored margins so that setting one side keeps the
				// other; the top and bottom padding are always 0.
				valuePanel.Padding = new Padding(m_LeftValueMargin, 0, m_RightValueMargin, 0);
			}
		}

		[Description("Indicates the Width of right value panel for this ComboBox.")]
		[DefaultValue(0)]
		public int RightValueMargin
		{
			get => m_RightValueMargin;

			set {
				m_RightValueMargin = value;
				valuePanel.Padding = new Padding(m_LeftValueMargin, 0, m_RightValueMargin, 0);
			}
		}

		[Description("Specifies the style of the border.")]
		[DefaultValue(BorderStyle.None)]
		public BorderStyle Border
		{
			get => BorderStyle;
			set => BorderStyle = value;
		}

		public override Color ForeColor
		{
			get => base.ForeColor;
			set {
				// While InitFlag is false, the color is remembered as the original that Leave and
				// UseBackColorOnFocus restore. While it is true, the color is applied without
				// replacing the remembered one.
				if (!InitFlag) m_OriginalForeColor = value;
				base.ForeColor = value;
			}
		}

		public override Color BackColor
		{
			get => base.BackColor;
			set {
				if (!InitFlag) m_OriginalBackColor = value;
				base.BackColor = value;
			}
		}

		public bool UseBackColorOnFocus
		{
			get => m_UseBackColorOnFocus;
			set {
				m_UseBackColorOnFocus = value;
				// Turning the option off restores the remembered colors at once, so a panel
				// highlighted while focused does not stay PowderBlue.
				if (value) return;

				dataCaption.ForeColor = m_OriginalForeColor ?? Color.Black;
				dataCaption.BackColor = m_OriginalBackColor ?? Color.Empty;
				valuePanel.BackColor = m_OriginalBackColor ?? Color.Empty;
			}
		}

		#endregion

		#region Public

		[DefaultValue(true)]
		public new bool Enabled
		{
			get => m_Enabled;
			set {
				// The caption turns italic when disabled, and a new Font is built on each set.
				// m_Enabled is stored by SetVisibilityMode, not here. Because this property hides
				// Control.Enabled, the UserControl itself stays enabled and only its child editors
				// change.
				dataCaption.Font = new Font(dataCaption.Font, value ? FontStyle.Regular : FontStyle.Italic);
				SetVisibilityMode(value, m_ViewMode);
			}
		}

		public bool ViewMode
		{
			get => m_ViewMode;
			set => SetVisibilityMode(m_Enabled, value);
		}

		[DefaultValue(true)]
		public bool CaptionEnabled
		{
			get => dataCaption.Enabled;
			set => dataCaption.Enabled = value;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<Customer> HideFromCustomers { get; } = new List<Customer>();

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<long> HideFromBU { get; } = new List<long>();

		/// <summary>
		/// Returns false only when the customer is listed in HideFromCustomers (Customer.None
		/// always passes) or when refBU is given and listed in HideFromBU. For example, with
		/// HideFromBU = {5}, refBU 5 gives false and refBU null gives true.
		/// </summary>
		public bool TDControlVisible(Customer customer, long? refBU = null)
		{
			return (customer == Customer.None || HideFromCustomers.Count == 0 || !HideFromCustomers.Contains(customer))
				&& (!refBU.HasValue || HideFromBU.Count == 0 || !HideFromBU.Contains(refBU.Value));
		}

		#endregion

		public InputPanel()
		{
			InitializeComponent();

			// The label's colors are captured after InitializeComponent so that Leave can restore
			// the designer's colors.
			m_OriginalBackColor = dataCaption.BackColor;
			m_OriginalForeColor = dataCaption.ForeColor;
		}

		private string m_Caption = "Caption";
		/// <summary>
		/// Gates every Notify helper, Clear and the Tab redirect; derived classes can read it
		/// because it is protected.
		/// </summary>
		protected bool m_EventsEnabled = true;
		private int m_LeftValueMargin;
		private int m_RightValueMargin;
		private bool m_Enabled = true;
		private Color? m_OriginalForeColor;
		private Color? m_OriginalBackColor;
		private bool m_UseBackColorOnFocus;
		private bool m_ViewMode;

		protected bool InitFlag { get; set; }

		/// <summary>
		/// Passes the caller's sender through, while the key and ValueChanging helpers always use
		/// this as the sender.
		/// </summary>
		protected void NotifyInvalidValue(object sender, InvalidValueExceptionEventArgs e)
		{
			if (m_EventsEnabled)
				InvalidValue?.Invoke(sender, e);
		}

		protected void NotifyMyKeyDown(KeyEventArgs e)
		{
			if (m_EventsEnabled)
				MyKeyDownEvent?.Invoke(this, e);
		}

		protected void NotifyValueChanged(object sender)
		{
			if (m_EventsEnabled)
				ValueChangedEvent?.Invoke(sender);
		}

		protected void NotifyMyKeyPress(KeyPressEventArgs e)
		{
			if (m_EventsEnabled)
				MyKeyPressEvent?.Invoke(this, e);
		}

		protected void NotifyValueChanging(ChangingEventArgs e)
		{
			if (m_EventsEnabled)
				ValueChangingEvent?.Invoke(this, e);
		}

		/// <summary>
		/// The base version only raises ClearControlEvent, so an override that skips base will not
		/// raise it.
		/// </summary>
		public virtual void Clear()
		{
			if (m_EventsEnabled)
				ClearControlEvent?.Invoke();
		}

		/// <summary>
		/// Returning true marks Tab as consumed, so the form does not move focus itself. With no
		/// handler, or while events are suspended, the key goes to base and focus moves normally.
		/// Keys such as Ctrl+Tab fail the exact comparisons and also go to base.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (!m_EventsEnabled)
				return base.ProcessDialogKey(keyData);

			if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift)) {
				var tabDirection = keyData == Keys.Tab ? TabDirectionEnum.Forward : TabDirectionEnum.Backward;
				if (TabPressExtendedEvent != null) {
					TabPressExtendedEvent(this, tabDirection);
					return true;
				}
			}

			return base.ProcessDialogKey(keyData);
		}

		#region Input focus handlers

		/// <summary>
		/// Checks the hiding Enabled property, so a panel disabled through it gets no highlight.
		/// The caption turns blue on every enabled entry, and the backgrounds change only when
		/// UseBackColorOnFocus is set.
		/// </summary>
		private void InputPanel_Enter(object sender, EventArgs e)
		{
			if (!Enabled)
				return;

			if (UseBackColorOnFocus) {
				dataCaption.BackColor = Color.PowderBlue;
				valuePanel.BackColor = Color.PowderBlue;
			}

			dataCaption.ForeColor = Color.Blue;
		}

		/// <summary>
		/// Restores the colors without checking Enabled; for a panel that was never highlighted,
		/// this reassigns the remembered colors.
		/// </summary>
		private void InputPanel_Leave(object sender, EventArgs e)
		{
			if (UseBackColorOnFocus)
			{
				dataCaption.BackColor = m_OriginalBackColor ?? Color.Empty;
				valuePanel.BackColor = m_OriginalBackColor ?? Color.Empty;
			}

			dataCaption.ForeColor = m_OriginalForeColor ?? Color.Black;
		}

		#endregion

		#region Update Events

		/// <summary>
		/// Not counted, so Begin, Begin, End leaves events enabled after the first EndUpdate.
		/// </summary>
		public virtual void BeginUpdate()
		{
			m_EventsEnabled = false;
		}

		public virtual void EndUpdate()
		{
			m_EventsEnabled = true;
		}

		#endregion Update Events

		#region Visibility Control

		protected void SetMandatoryColors(IMandatory mandatoryControl)
		{
			if (mandatoryControl is null)
				return;
			foreach (Control cont in mandatoryControl.GetMandatoryControls()) {
				// Text uses the panel's own ForeColor outside view mode. The Wheat background
				// appears only when the control is mandatory and the panel is not in view mode.
				cont.ForeColor = m_ViewMode ? ViewModeTextColor : ForeColor;
				cont.BackColor = mandatoryControl.IsMandatory && !m_ViewMode ? MandatoryColor : NonMandatoryColor;
			}
		}

		protected virtual void SetVisibilityMode(bool enabled, bool viewMode)
		{
			m_Enabled = enabled;
			m_ViewMode = viewMode;

			SetVisibilityModeForControl(enabled, viewMode, Controls);
			// Null unless the derived class implements IMandatory, in which case
			// SetMandatoryColors returns at once.
			SetMandatoryColors(this as IMandatory);
		}

		private void SetVisibilityModeForControl(bool enabled, bool viewMode, ICollection controls)
		{
			if (controls == null || controls.Count == 0)
				return;

			foreach (var obj in controls) {
				// A switch takes the first matching pattern, so the specific cases must stay above
				// BaseEdit and BaseCheckedListBoxControl. A CheckEdit, for example, only gets
				// ReadOnly = !enabled and ignores viewMode.
				switch (obj) {
					case TDMemoEdit memoEdit:
						memoEdit.Properties.ReadOnly = !enabled;
						break;
					case CheckEdit checkEdit:
						checkEdit.Properties.ReadOnly = !enabled;
						break;
					case TDCheckedListBoxControl checkedListBoxControl:
						// This list stays enabled; disabling it only stops selection, and view
						// mode does not affect it.
						checkedListBoxControl.SelectionMode = enabled ? SelectionMode.One : SelectionMode.None;
						break;
					case BaseEdit baseEdit:
						baseEdit.Enabled = enabled;
						baseEdit.Properties.ReadOnly = viewMode;
						break;
					case BaseCheckedListBoxControl checkedListBoxControl:
						checkedListBoxControl.Enabled = enabled && !viewMode;
						break;
				}

				// Recursion runs for every control, matched or not, so editors nested inside
				// containers such as valuePanel are reached.
				if (obj is Control colControl && colControl.Controls != null && colControl.Controls.Count > 0)
					SetVisibilityModeForControl(enabled, viewMode, colControl.Controls);
			}
		}

		#endregion Visibility Control

		/// <summary>
		/// Re-raises a click on a child as a click on the InputPanel itself, so Click subscribers
		/// see it whichever part was hit.
		/// </summary>
		private void dataCaption_Click(object sender, EventArgs e)
		{
			this.InvokeOnClick(this, e);
		}

		private void valuePanel_Click(object sender, EventArgs e)
		{
			this.InvokeOnClick(this, e);
		}

		#region Misc

		/// <summary>
		/// For DataRow and DataRowView, a column is looked up by name, giving null if it is
		/// missing. Any other object is searched by reflection, first its public properties and
		/// then its public fields, matched case-insensitively. For example, "name" finds a property
		/// called Name. A missing member and a null value both come back as null.
		/// </summary>
		protected object GetRowValue(object dataRow, string property)
		{
			if (dataRow == null)
				return null;

			switch (dataRow) {
				case DataRow dataRow1:
					// "!= true" also treats a null Table or Columns as a missing column.
					return dataRow1.Table?.Columns?.Contains(property) != true ? null : dataRow1[property];
				case DataRowView dataRowView:
					return dataRowView.Row?.Table?.Columns?.Contains(property) != true ? null : dataRowView[property];
			}

			foreach (var propInfo in dataRow.GetType().GetProperties())
				if (string.Equals(propInfo.Name, property, StringComparison.CurrentCultureIgnoreCase))
					return propInfo.GetValue(dataRow, null);

			foreach (var fieldInfo in dataRow.GetType().GetFields())
				if (string.Equals(fieldInfo.Name, property, StringComparison.CurrentCultureIgnoreCase))
					return fieldInfo.GetValue(dataRow);

			return null;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Disposes the components container only on an explicit dispose and then hands over to the
		/// base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// valuePanel is added before dataCaption, which puts the label further back in the
		/// z-order. WinForms docks from the back, so the label claims its left strip first and the
		/// Fill panel takes the rest.
		/// </summary>
		private void InitializeComponent()
		{
			valuePanel = new PanelControl();
			dataCaption = new LabelControl();
			((ISupportInitialize)valuePanel).BeginInit();
			SuspendLayout();
			// 
			// valuePanel
			// 
			valuePanel.BorderStyle = BorderStyles.NoBorder;
			valuePanel.Dock = DockStyle.Fill;
			valuePanel.Location = new Point(77, 0);
			valuePanel.Name = "valuePanel";
			valuePanel.Size = new Size(258, 43);
			valuePanel.TabIndex = 2;
			valuePanel.Click += valuePanel_Click;
			// 
			// dataCaption
			// 
			dataCaption.Appearance.Options.UseTextOptions = true;
			dataCaption.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			dataCaption.Appearance.TextOptions.VAlignment = VertAlignment.Center;
			dataCaption.AutoSizeMode = LabelAutoSizeMode.None;
			dataCaption.Dock = DockStyle.Left;
			dataCaption.Location = new Point(0, 0);
			dataCaption.Name = "dataCaption";
			dataCaption.Padding = new Padding(3, 0, 3, 0);
			dataCaption.Size = new Size(77, 43);
			dataCaption.TabIndex = 3;
			dataCaption.Text = "Data Caption";
			dataCaption.Click += dataCaption_Click;
			// 
			// InputPanel
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(valuePanel);
			Controls.Add(dataCaption);
			Name = "InputPanel";
			Size = new Size(335, 43);
			Enter += InputPanel_Enter;
			Leave += InputPanel_Leave;
			((ISupportInitialize)valuePanel).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
