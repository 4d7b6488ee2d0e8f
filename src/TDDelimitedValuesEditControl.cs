/*
 * Edits a string of values joined by Separator through a popup checked list. SetInitialValues
 * supplies the candidate values, and each time the popup opens after a change, the current edit
 * value is split and merged with them, so entries found in the edit value show as checked.
 * m_DataChanged is shared by the handlers: it decides whether the list is rebuilt and whether
 * closing without accepting asks to save. Closing joins the checked items back into one string. A
 * text box above the list adds new entries, and the public setters marshal calls from other
 * threads to the control's thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace RaldaNo.Controls
{
  public partial class TDDelimitedValuesEditControl : UserControl
  {
    public TDDelimitedValuesEditControl()
    {
      InitializeComponent();
    }

    public delegate void SetInitialValuesDelegate(List<string> values);
    public delegate void SetInitialDelimitedValuesDelegate(string values);


    /// <summary>
    ///  set the list of values which are displayed as  CheckedListBox items
    /// </summary>
    /// <param name="values"></param>
    public void SetInitialValues(List<string> values)
    {
      // Off the UI thread the call re-enters itself through Invoke, so the list is only replaced
      // on the control's own thread.
      if (this.InvokeRequired)
      {
        SetInitialValuesDelegate del = new SetInitialValuesDelegate(SetInitialValues);
        this.Invoke(del, new object[] { values });
        return;
      }

      // A null list is stored as an empty list by the InitialValues setter; setting the flag makes
      // the next popup rebuild its items.
      InitialValues = values;
      m_DataChanged = true;
    }

    public void SetInitialValues(string values)
    {
      if (this.InvokeRequired)
      {
        SetInitialDelimitedValuesDelegate del = new SetInitialDelimitedValuesDelegate(SetInitialValues);
        this.Invoke(del, new object[] { values });
        return;
      }

      // Empty pieces are dropped, so with "~" the string "a~~b~" gives the entries a and b.
      InitialValues.Clear();
      InitialValues.AddRange(values.Split(new string[] { Separator }, StringSplitOptions.RemoveEmptyEntries));
      m_DataChanged = true;
    }


    public void SetData(string data)
    {
      if (this.InvokeRequired)
      {
        SetInitialDelimitedValuesDelegate del = new SetInitialDelimitedValuesDelegate(SetData);
        this.Invoke(del, new object[] { data });
        return;
      }

      popupContainerEdit.Text = data;
      Invalidate();
    }

    /// <summary>
    /// using to "cache" the CheckedListBox Items
    /// </summary>
    List<string> m_InitialValues = new List<string>();

    /// <summary>
    /// Keyed by value, so a value present both as a candidate and in the edit value appears only
    /// once, in the dictionary's sorted order.
    /// </summary>
    readonly SortedDictionary<string, TDCheckedItems> DisplayedItems = new SortedDictionary<string, TDCheckedItems>();

    private List<string> InitialValues
    {
      get { return m_InitialValues; }
      set { m_InitialValues = value ?? new List<string>(); }
    }

    private String m_Separator = "~";

    public string Separator
    {
      get { return m_Separator; }
      // Null or empty falls back to "~", so Split is never given an empty separator.
      set { m_Separator = String.IsNullOrEmpty(value) ? "~" : value; }
    }

    public string DataCaption
    {
      get { return labelDataCaption.Text; }
      set { labelDataCaption.Text = value; Invalidate();}
    }

    /// <summary>
    /// Starts true so that the first popup builds the list.
    /// </summary>
    private bool m_DataChanged = true;

    private class TDCheckedItems
    {
      public string Value { get; set; }
      public bool Checked { get; set; }
    }

    private void popupContainerEdit_Popup(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// The list is rebuilt only when something has changed. Candidates are added unchecked first,
    /// and edit value entries then overwrite them as checked. For example, candidates [b, a] with
    /// the edit value "a~c~" give a (checked), b, c (checked). The popup is cancelled while the
    /// list is empty.
    /// </summary>
    private void popupContainerEdit_QueryPopUp(object sender, CancelEventArgs e)
    {
      try
      {
        if (m_DataChanged)
        {
          DisplayedItems.Clear();
          foreach (string s in InitialValues)
          {
            DisplayedItems[s] = new TDCheckedItems { Value = s };
          }

          // Formatting with "{0}" turns a null EditValue into an empty string before the split.
          foreach (string s in String.Format("{0}", popupContainerEdit.EditValue)
            .Split(new string[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
          {
            DisplayedItems[s] = new TDCheckedItems { Value = s, Checked = true };
          }

          checkedListBox.BeginUpdate();

          checkedListBox.Items.Clear();

          foreach (TDCheckedItems item in DisplayedItems.Values)
          {
            checkedListBox.Items.Add(item.Value, item.Checked ? CheckState.Checked : CheckState.Unchecked);
          }

          checkedListBox.EndUpdate();
        }

        if (checkedListBox.Items.Count == 0)
        {
          e.Cancel = true;
        }
      }
      finally
      {
        // The flag is reset even when the popup is cancelled, and the add box is then synced with
        // whatever is selected.
        m_DataChanged = false;
        checkedListBox_SelectedIndexChanged(null, null);
      }
    }

    /// <summary>
    /// Set by typing in the add box and cleared after an add or a selection change; the button adds
    /// only while it is set.
    /// </summary>
    bool m_EnableAddNewItem;
    private void buttonEditAddNew_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // Blank text is ignored, as is text already in the list after trimming; the Contains check
      // compares the exact string.
      if (!m_EnableAddNewItem || String.IsNullOrWhiteSpace(buttonEditAddNew.Text) ||
        checkedListBox.Items.Contains(buttonEditAddNew.Text.Trim()))
      {
        return;
      }

      m_EnableAddNewItem = false;
      // The new item goes at the end of the list, checked, and becomes the selection.
      checkedListBox.SelectedIndex = checkedListBox.Items.Add(buttonEditAddNew.Text.Trim(), CheckState.Checked);
    }

    private void buttonEditAddNew_EditValueChanged(object sender, EventArgs e)
    {
      m_EnableAddNewItem = true;
    }

    private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      m_EnableAddNewItem = false;
      // Copies the selected item into the add box, or empties the box when nothing is selected,
      // and puts the caret at the end.
      buttonEditAddNew.Text = checkedListBox.SelectedIndex < 0 ? "" : checkedListBox.Items[checkedListBox.SelectedIndex].ToString();
      buttonEditAddNew.Focus();
      buttonEditAddNew.SelectionStart = (buttonEditAddNew.Text ?? "").Length;
    }

    private void popupContainerEdit_EditValueChanged(object sender, EventArgs e)
    {
      m_DataChanged = true;
    }

    private void popupContainerEdit_QueryResultValue(object sender, QueryResultValueEventArgs e)
    {
    }

    private void popupContainerEdit_CloseUp(object sender, CloseUpEventArgs e)
    {
      // A close without accepting, such as a cancel, asks only when something changed; answering
      // No keeps the old value.
      if (!e.AcceptValue && m_DataChanged &&
        MessageBox.Show(
          "Would you like to save changes ?",
          "",
          MessageBoxButtons.YesNo,
          MessageBoxIcon.Question,
          MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }

      e.AcceptValue = true;
      var builder = new StringBuilder(checkedListBox.CheckedItems.Count * 2);
      foreach (var item in checkedListBox.CheckedItems)
      {
        // Each checked item is followed by the separator, so a and c give "a~c~"; no checked items
        // give an empty string.
        builder.Append($"{item}{Separator}");
      }
      e.Value = builder.ToString();

      m_DataChanged = false;
    }

    private void checkedListBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
    {
      m_DataChanged = true;
    }

    private void buttonEditAddNew_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
        buttonEditAddNew_ButtonClick(null, null);
      }
    }

    private void labelDataCaption_Click(object sender, EventArgs e)
    {
      // Clicks on the child controls are raised as a click on the user control itself.
      InvokeOnClick(this, e);
    }

    private void popupContainerEdit_Click(object sender, EventArgs e)
    {
      InvokeOnClick(this, e);
    }
  }
}
