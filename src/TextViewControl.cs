/*
 * Shows a read-only string in a DevExpress label that sits in a scrollable container inside the
 * inherited value panel. Setting Value also sets the label text. Scrollable changes the label's
 * layout. Clearing the control empties Value, and clicks on the label are passed on as clicks on
 * the control.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNo.Controls
{
    public partial class TextViewControl : InputPanel
    {
        string m_Value = null;
        bool m_Scrollable = false;
        /// <summary>
        /// The getter returns the stored field, not the label text, so it stays null until set even
        /// though the label first shows its designer text.
        /// </summary>
        public string Value
        {
            get => m_Value;
            set
            {
                m_Value = value;
                this.valueLabel.Text = value;
            }
        }

        /// <summary>
        /// When true, the label docks to the top, wraps its text and grows in height, so it can
        /// become taller than the scrollable container that holds it. When false, it fills the
        /// container without wrapping.
        /// </summary>
        public bool Scrollable
        {
            get => m_Scrollable;
            set
            {
                m_Scrollable = value;
                if (m_Scrollable)
                {
                    this.valueLabel.Dock = DockStyle.Top;
                    this.valueLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
                    this.valueLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
                else
                {
                    this.valueLabel.AutoSizeMode = LabelAutoSizeMode.None;
                    this.valueLabel.Dock = DockStyle.Fill;
                    this.valueLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                }
            }
        }

        public Font ValueFont
        {
            get => this.valueLabel.Font;
            set => this.valueLabel.Font = value;
        }

        private void TextViewControl_ClearControlEvent()
        {
            this.Value = string.Empty;
        }

        public TextViewControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raises this control's own Click event so that Click subscribers also react to clicks on
        /// the label.
        /// </summary>
        private void ValueLabel_Click(object sender, EventArgs e)
        {
            InvokeOnClick(this, e);
        }
    }
}
