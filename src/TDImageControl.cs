/*
 * Wraps a picture editor in an input panel. It exposes the image, the picture size and a mandatory
 * highlight, and forwards clicks on the picture as clicks on the panel itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaNo.Controls {

	public partial class TDImageControl : InputPanel, IMandatory {
		
		private Size m_PictureSize;
		private bool m_IsMandatory;

		public Image Image {
			get { return pictureEdit.Image; }
			set { pictureEdit.Image = value; }
		}
		
		public Size PictureSize {
			get { return m_PictureSize; }
			set {
				m_PictureSize = value;
				// Resizes the editor as well, so the stored size and the shown size stay equal.
				pictureEdit.Size = value;
			}
		}

		public string Description {
			get { return Caption; }
		}

		public bool IsMandatory {
			get { return m_IsMandatory; }
			set {
				m_IsMandatory = value;
				// Colors the whole value panel, not only the picture; clearing the flag restores
				// SystemColors.Control.
				valuePanel.BackColor = value ? MandatoryColor : SystemColors.Control;
			}
		}

		public IEnumerable<Control> GetMandatoryControls() {
			yield return valuePanel;
			yield return pictureEdit;
		}

		[Browsable(false)]
		public bool IsEmpty {
			// Reports a value whatever Image holds, even null.
			get { return false; }
		}

		public bool IsValueRequired { get; set; }

		public TDImageControl() {
			InitializeComponent();
		}

		private void pictureEdit_Click(object sender, EventArgs e) {
			InvokeOnClick(this, e);
		}
	}
}
