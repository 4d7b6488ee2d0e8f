/*
 * Wraps a DevExpress combo box so it can be bound to a DataTable or an IList and still be read
 * back as a source row, a key value, the typed text or an index. Setting DataSource fills the
 * combo's items with each source row's display text, in source order. Because of this, combo
 * position i and source position i always point at the same row. The selection properties depend
 * on that to convert between the combo's index and the source. The clear button, the inner combo's
 * clicks and every text change are passed on to the host through InputPanel's notification and
 * click paths.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    [Designer("System.Windows.Forms.Design.ControlDesigner, System.Design")]
    public partial class TDComboBoxControl : InputPanel, IMandatory
    {
        #region Data Members
        /// <summary>
        /// Only one of m_List and m_Table is set at a time, and m_DataSource holds whichever of
        /// them was given; all three are null when no source is bound.
        /// </summary>
        IList m_List;
        private DataTable m_Table;
        private object m_DataSource;
        private bool m_ShowClearButton = true;
        #endregion

        #region Properties
        public string DisplayMember
        {
            get; set;
        } = "Description";

        public string ValueMember
        {
            get; set;
        } = "Id";

        public object DataSource
        {
            get { return m_DataSource; }
            set
            {
                // Clearing all three fields first means a source of a new kind never leaves the
                // old kind's field behind, and a null value simply empties the combo.
                m_DataSource = null;
                m_List = null;
                m_Table = null;
                if(value != null)
                {
                    DataTable dt = value as DataTable;
                    if(dt != null)
                    {
                        m_Table = dt;
                    }
                    else
                    {
                        IList ls = value as IList;
                        if (ls != null)
                        {
                            m_List = ls;
                        }
                        else
                        {
                            throw new ArgumentException("DataSource should be DataTable or implement IList");
                        }
                    }
                    m_DataSource = value;
                }

                // Rebuilds the items even for a null source, so the previous entries disappear.
                CreateItems();
            }
        }

        public object SelectedObject
        {
            get
            {
                // An index below zero means nothing matches, for example after typing text that is
                // not in the list, so null is returned instead of reading the source.
                return (comboBoxEdit.SelectedIndex >= 0) ? GetItemByIndex(comboBoxEdit.SelectedIndex) : null;
            }

            set
            {
                // An item not found in the source gives -1, which leaves the combo with no
                // selection.
                comboBoxEdit.SelectedIndex = GetIndexByItem(value);
            }
        }

        public object SelectedValue
        {
            get
            {
                // Reads the ValueMember of the selected row, for example its Id column or
                // property, and not the row itself.
                return (comboBoxEdit.SelectedIndex >= 0) ? GetValueMember(GetItemByIndex(comboBoxEdit.SelectedIndex)) : null;
            }

            set
            {
                comboBoxEdit.SelectedIndex = GetIndexByValue(value);
            }
        }
        public string SelectedText { get { return this.comboBoxEdit.Text; } }
        public int SelectedIndex { get { return this.comboBoxEdit.SelectedIndex; } }

        [DefaultValue(true)]
        public bool ShowClearButton
        {
            get { return m_ShowClearButton; }
            set 
            {
                m_ShowClearButton = value;
                // While the control is disabled, only the flag is stored and the button's
                // visibility is left as it is.
                if (this.Enabled)
                {
                    clearValueSimpleButton.Visible = m_ShowClearButton;
                }
            }
        }

        /// <summary>
        /// True whenever the text matches no item, including when the box is empty.
        /// </summary>
        public bool IsNewItem { get { return comboBoxEdit.SelectedIndex < 0; } }

        public bool IsImmediatelyPopup
        {
            get
            {
                return comboBoxEdit.Properties.ImmediatePopup;
            }
            set
            {
                comboBoxEdit.Properties.ImmediatePopup = value;
            }
        }

        public int MaxTextLength
        {
            get
            {
                return comboBoxEdit.Properties.MaxLength;
            }
            set
            {
                comboBoxEdit.Properties.MaxLength = value;
            }
        }
        #endregion

        #region IMandatory
        public string Description { get { return this.Caption; } }

        private bool m_IsMandatory = false;
        public bool IsMandatory
        {
            get
            {
                return m_IsMandatory;
            }
            set
            {
                m_IsMandatory = value;
                comboBoxEdit.BackColor = value ? MandatoryColor : SystemColors.Window;
            }
        }

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return this.comboBoxEdit;
        }
    
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // Checks the text rather than the selection, so typed text that matches no item
                // still counts as a value.
                return string.IsNullOrEmpty(comboBoxEdit.Text);
            }
        }

        public bool IsValueRequired { get; set; }
        #endregion

        public TDComboBoxControl()
        {
            InitializeComponent();
        }

        #region Events
        private void TDComboBoxControl_Load(object sender, EventArgs e)
        {
            // The member names default to Description and Id from the start; Load keeps any names
            // the host set and only fills in a name that was set to null.
            this.DisplayMember = this.DisplayMember ?? "Description";
            this.ValueMember = this.ValueMember ?? "Id";
        }

        private void comboBoxEdit_TextChanged(object sender, EventArgs e)
        {
            // Fires on every text change, whether from typing, a selection or clearing.
            NotifyValueChanged(this);
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Populate comboBox Items collections
        /// </summary>
        private void CreateItems()
        {
            // Runs even when there is no source, so rebinding to null leaves an empty list.
            comboBoxEdit.Properties.Items.Clear();

            if (m_DataSource == null)
                return;
    
            int count = GetItemsCount();

            for (int i = 0; i < count; i++)
            {
                object obj = GetItemByIndex(i);
                string s = GetDisplayMember(obj);
                comboBoxEdit.Properties.Items.Add(s);
            }

        }

        private string GetDisplayMember(object dsItem)
        {
            if(dsItem != null)
            {
                DataRow row = dsItem as DataRow;
                if (row == null)
                {
                    // Looks the property up by name through reflection; a missing property gives
                    // null, and String.Format turns null into an empty string.
                    return String.Format("{0}", dsItem.GetType().GetProperty(DisplayMember)?.GetValue(dsItem, null));
                }
                else
                {
                    // Indexing a DataRow by a column name that does not exist throws, unlike the
                    // reflection path above.
                    return String.Format("{0}", row[DisplayMember]);
                }
            }

            return null;
        }

        private object GetValueMember(object dsItem)
        {
            if(dsItem != null)
            {
                DataRow row = dsItem as DataRow;
                if (row == null)
                {
                    return dsItem.GetType().GetProperty(ValueMember)?.GetValue(dsItem, null);
                }
                else
                {
                    return row[ValueMember];
                }
            }

            return null;
        }

        private int GetIndexByItem(object item)
        {
            if(m_List != null)
            {
                return m_List.IndexOf(item);
            }

            // A table source needs a DataRow here, and the cast throws for any other object; with
            // no source bound the result is -1.
            return m_Table?.Rows.IndexOf((DataRow)item) ?? -1;
        }

        private int GetIndexByValue(object value)
        {
            if(m_List != null)
            {
                foreach(var item in m_List)
                {
                    // The static Equals copes with null on either side, and boxed values must have
                    // the same type to match, so int 5 does not equal long 5.
                    if(Equals(GetValueMember(item), value))
                    {
                        // Returns the first position of the matching item, so for duplicate keys
                        // the earliest row wins.
                        return m_List.IndexOf(item);
                    }
                }

                return - 1;
            }

            if(m_Table != null)
            {
                foreach(DataRow row in m_Table.Rows)
                {
                    // Compares with the row value's own Equals, so a DBNull key never equals a
                    // null value.
                    if (GetValueMember(row).Equals(value))
                    {
                        return m_Table.Rows.IndexOf(row);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// The index must be within the source's bounds; callers pass either the combo's selected
        /// index or a loop counter below GetItemsCount.
        /// </summary>
        private object GetItemByIndex(int index)
        {
            if (m_DataSource != null)
            {
                if (m_List != null)
                {
                    return m_List[index];
                }
                else
                {
                    return m_Table.Rows[index];
                }
            }
            return null;
        }

        private int GetItemsCount()
        {
            if (m_DataSource != null)
            {
                // A list source takes priority; otherwise m_Table is the only other possibility
                // once a source is set.
                return m_List?.Count ?? m_Table.Rows.Count;
            }
            return 0;
        }
        #endregion


        private void clearValueSimpleButton_Click(object sender, EventArgs e)
        {
            // Raises this control's Click before clearing, so handlers see the value as it was
            // before the reset.
            this.InvokeOnClick(this, e);

            comboBoxEdit.SelectedIndex = -1;
            // Gives the focus back to the editor so the user can start typing straight away.
            comboBoxEdit.Focus();
        }

        private void comboBoxEdit_Click(object sender, EventArgs e)
        {
            // Forwards clicks on the inner editor as clicks on this control, so the host only
            // needs to subscribe once.
            this.InvokeOnClick(this, e);
        }
    }
}
