/*
 * Shows a yes/no choice as a two-item radio group beside the panel caption. Setting Value selects
 * the first item for true and the second for false. Reading it turns the group's EditValue into
 * text and compares it with "True", so nothing but the boolean true reads as true. IsEmpty always
 * returns false. Clicks on the radio group are raised again as clicks on the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;

// ReSharper disable once CheckNamespace
namespace RaldaNo.Controls
{
    public partial class TDBooleanControl : InputPanel, IMandatory
    {
        public bool Value
        {
            get
            {
                return $"{dataValue.EditValue}" == bool.TrueString;
            }
            set
            {
                dataValue.SelectedIndex = value ? 0 : 1;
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
                return false;
            }
        }

        public bool IsValueRequired { get; set; } = false;

        public IEnumerable<Control> GetMandatoryControls()
        {
            yield return dataValue;
        }

        public TDBooleanControl()
        {
            InitializeComponent();
        }

        private void DataValue_Click(object sender, EventArgs e)
        {
            this.InvokeOnClick(this, e);
        }
    }
}
