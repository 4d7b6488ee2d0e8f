/*
 * Presents a boolean as a drop-down list with the items "true" and "false", which cannot be typed
 * into. Value and Index both map onto the list's selected index: Value is true only at index 0,
 * and setting it selects 0 or 1. The clear event sets Index to -1, meaning no choice, and IsEmpty
 * reports that case. The items are filled from the constructor rather than on Load. Selection
 * changes raise value-change notifications, and key presses are passed to the panel's key-down
 * notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
namespace RaldaNo.Controls
{
    public partial class TDBooleanIntControl : InputPanel, IMandatory
    {
        public bool Value
        {
            get
            {
                // Any index other than 0, including -1 when nothing is selected, reads as false.
                return Index == 0;
            }
            set
            {
                Index = value ? 0 : 1;
            }
        }

        public int Index
        {
            get
            {
                return dataValue.SelectedIndex;
            }
            set
            {
                dataValue.SelectedIndex = value;
            }
        }

        public string Description { get { return Caption; } }

        private bool m_IsMandatory;
        public bool IsMandatory
        {
            get
            {
                return m_IsMandatory;
            }
            set
            {
                m_IsMandatory = value;
                dataValue.BackColor = value ? MandatoryColor : NonMandatoryColor;
            }
        }

        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // An index of -1 means nothing is selected, for example after the clear event.
                return dataValue.SelectedIndex <= (-1);
            }
        }

        public bool IsValueRequired { get; set; } = false;

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return dataValue;
        }

        public TDBooleanIntControl()
        {
            InitializeComponent();
            // The items are filled here, not at Load, so a Value or Index set before Load is kept.
            Load -= TDBooleanIntControl_Load;
            TDBooleanIntControl_Load(this, EventArgs.Empty);
        }

        private void TDBooleanIntControl_ClearControlEvent()
        {
            Index = (-1);
        }

        private void DataValue_KeyDown(object sender, KeyEventArgs e)
        {
            NotifyMyKeyDown(e);
        }

        private void DataValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            NotifyValueChanged(this);
        }

        private void TDBooleanIntControl_Load(object sender, EventArgs e)
        {
            // The items are replaced, so any items set in the designer are discarded. The order
            // must remain "true" then "false", because Value maps true to index 0.
            dataValue.Properties.Items.Clear();
            dataValue.Properties.Items.AddRange(new object[2]
            {
                "true",
                "false"
            });
        }

        private void DataValue_Click(object sender, EventArgs e)
        {
            this.InvokeOnClick(this, e);
        }
    }
}
