/*
 * An integer input panel wraps a spin editor. Typed values are capped while editing, stored as
 * nullable integers, and changes raise the base panel's value-changed notification. That
 * notification runs a handler that lifts values below MinValue up to MinValue. Clearing, through
 * the clear button or the base clear event, sets the value to null. Mandatory state sets the
 * editor's colour, and the panel counts as empty when the value is null or equals EmptyValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using RaldaNo.Global.Tools;

namespace RaldaNo.Controls
{
  public partial class TDIntegerControl : InputPanel, IMandatory
  {
    private bool m_ShowSpinButton = true;

    public bool ShowSpinButton
    {
      get { return m_ShowSpinButton; }
      set
      {
        // With no editor buttons the setter returns early, so m_ShowSpinButton keeps its old
        // value.
        if (spinEdit.Properties.Buttons.Count == 0)
          return;
        // Fetch the first button (the default)
        spinEdit.Properties.Buttons[0].Visible = value;
        m_ShowSpinButton = value;
      }
    }

    public int MinValue
    {
      get { return Convert.ToInt32(spinEdit.Properties.MinValue); }
      set { spinEdit.Properties.MinValue = value; }
    }

    public int MaxValue
    {
      get { return Convert.ToInt32(spinEdit.Properties.MaxValue); }
      set { spinEdit.Properties.MaxValue = value; }
    }

    public int? EmptyValue { get; set; }
    public int Value
    {
      get
      {
        // A null or unconvertible editor value yields 0 here, while EditValue yields null.
        var val = GetValue();
        if (!val.HasValue)
          return 0;
        return Convert.ToInt32(spinEdit.EditValue);
      }
      set { SetValue(value); }
    }

    public int? EditValue
    {
      get { return GetValue(); }
      set { SetValue(value); }
    }

    private int? GetValue()
    {
      return GlobalTools.GetIntN(spinEdit.EditValue);
    }


    /// <summary>
    /// Writing the editor also runs spinEdit_EditValueChanged, which notifies as well.
    /// </summary>
    private void SetValue(int? value)
    {
      spinEdit.EditValue = value;
      NotifyValueChanged(this);
    }

    public MaskProperties Mask
    {
      get { return spinEdit.Properties.Mask; }
      set { spinEdit.Properties.Mask.Assign(value); }
    }

    [DefaultValue(false)]
    public bool ShowClearButton
    {
      get { return clearValueSimpleButton.Visible; }
      set
      {
        clearValueSimpleButton.Visible = value;
        // Showing the clear button also allows null input, so clearing to null is accepted.
        spinEdit.Properties.AllowNullInput = value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
      }
    }

    private bool m_IsMandatory;
    public bool IsMandatory
    {
      get { return m_IsMandatory; }
      set
      {
        m_IsMandatory = value;
        spinEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
      }
    }

    public IEnumerable<System.Windows.Forms.Control> GetMandatoryControls()
    {
      yield return spinEdit;
    }

    [Browsable(false)]
    public bool IsEmpty
    {
      // With EmptyValue 5 a value of 5 counts as empty; with EmptyValue null only a null value
      // does.
      get { return !EditValue.HasValue || EditValue == EmptyValue; }
    }

    public bool IsValueRequired { get; set; }

    public string Description
    {
      get { return Caption; }
    }

    public TDIntegerControl()
    {
      InitializeComponent();
    }

    protected override void SetVisibilityMode(bool enabled, bool viewMode)
    {
      base.SetVisibilityMode(enabled, viewMode);
      // The clear button works only when the panel is enabled and not in view mode.
      clearValueSimpleButton.Enabled = !viewMode && enabled;
    }

    private void spinEdit_EditValueChanged(object sender, EventArgs e)
    {
      NotifyValueChanged(this);
    }

    private void TDIntegerControl_ValueChangedEvent(object sender)
    {
      // Setting Value notifies again and re-enters this handler, which then finds value equal to
      // MinValue and stops.
      var value = EditValue;
      // Always keep the value minimum to MinValue
      if (value != null && value < MinValue)
        Value = MinValue;
    }

    private void TDIntegerControl_ClearControlEvent()
    {
      EditValue = null;
    }

    private void clearValueSimpleButton_Click(object sender, EventArgs e)
    {
      // Raises this control's own Click before clearing, so click listeners on the panel also see
      // the clear.
      InvokeOnClick(this, e);
      TDIntegerControl_ClearControlEvent();
      // Returns focus to the editor after clearing.
      spinEdit.Focus();
    }

    private void spinEdit_EditValueChanging(object sender, ChangingEventArgs e)
    {
      // Empty text and null skip capping, so clearing goes through untouched.
      if (e.NewValue is string && (((string)(e.NewValue)) == string.Empty))
        return;
      else if (e.NewValue == null)
        return;
      // Text that cannot convert raises FormatException and is left as typed.
      try
      {
        var val = Convert.ToInt32(e.NewValue);
        // A MaxValue of zero or less turns capping off; with MaxValue 100, typing 250 becomes 100.
        if (MaxValue > 0 && val > MaxValue)
          e.NewValue = MaxValue;
      }
      catch (OverflowException)
      {
        // A number too small for int is replaced by MinValue; one too large by the cap, or by
        // int.MaxValue when MaxValue is zero or less.
        e.NewValue = $"{e.NewValue}".Trim().StartsWith("-") ? MinValue : MaxValue > 0 ? MaxValue : int.MaxValue;
      }
      catch (FormatException)
      {
      }
    }

    private void spinEdit_Click(object sender, EventArgs e)
    {
      // Clicks inside the editor are forwarded so listeners on this control receive them.
      InvokeOnClick(this, e);
    }
  }

}
