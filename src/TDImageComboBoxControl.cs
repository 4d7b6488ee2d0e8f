/*
 * Wraps an image combo box in an input panel, where each item pairs a numeric id with a
 * description and an image. Selection is read and set by id, and the mandatory flag recolors the
 * editor. Each item added through AddItem takes the last index of the small image collection, so
 * items and images stay paired when all items are added that way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RaldaNo.Controls {

	public partial class TDImageComboBoxControl : InputPanel, IMandatory {

		private bool m_IsMandatory;
		
		public TDImageComboBoxControl() {
			InitializeComponent();
		}

		public long Id {
			// Gives -1 when nothing is selected; otherwise it gives the selected item's Value as a
			// number.
			get { return imageComboBoxEdit.SelectedIndex == -1 ? -1 : Convert.ToInt32(imageComboBoxEdit.Properties.Items[imageComboBoxEdit.SelectedIndex].Value); }
			set {
				if (value == -1) {
					imageComboBoxEdit.SelectedIndex = -1;
				} else {
					// Matches by boxed equality against the values that AddItem stores as long.
					// For example, with ids 3 and 5 added, setting 5 selects index 1. An id that
					// matches no item leaves the current selection unchanged.
					foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in imageComboBoxEdit.Properties.Items) {
						if (Equals(item.Value, value)) {
							imageComboBoxEdit.SelectedIndex = imageComboBoxEdit.Properties.Items.IndexOf(item);
							break;
						}
					}
				}
			}
		}

		public object SmallImages {
			get { return imageComboBoxEdit.Properties.SmallImages; }
			set { imageComboBoxEdit.Properties.SmallImages = value; }
		}

		public object LargeImages {
			get { return imageComboBoxEdit.Properties.LargeImages; }
			set { imageComboBoxEdit.Properties.LargeImages = value; }
		}

		public DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection Items {
			get { return imageComboBoxEdit.Properties.Items; }
		}
		
		public string Description {
			// Indexes by SelectedIndex, so it needs a selection; IsEmpty tells whether there is
			// one.
			get { return imageComboBoxEdit.Properties.Items[imageComboBoxEdit.SelectedIndex].Description; }
		}

		public bool IsMandatory {
			get { return m_IsMandatory; }
			set {
				m_IsMandatory = value;
				imageComboBoxEdit.BackColor = value ? MandatoryColor : NonMandatoryColor;
			}
		}
		
		public IEnumerable<Control> GetMandatoryControls() {
			yield return imageComboBoxEdit;
		}
		
		[Browsable(false)]
		public bool IsEmpty {
			get { return imageComboBoxEdit.SelectedIndex == -1; }
			// Only true acts, clearing the selection; setting false does nothing.
			set {
				if (value) {
					imageComboBoxEdit.SelectedIndex = -1;
				}
			}
		}

		public bool IsValueRequired { get; set; }

		private void imageComboBoxEdit_EditValueChanged(object sender, EventArgs e) {
			NotifyValueChanged(sender);
		}
		
		public void AddItem(long id, string description, Image smallImage, Image largeImage) {
			// Batches the image and item changes so the editor updates once, at EndInit.
			imageComboBoxEdit.Properties.BeginInit();
			smallImageCollection.AddImage(smallImage);
			largeImageCollection.AddImage(largeImage);
			// The image just added sits at Count - 1. For example, with two images already
			// present, the new item gets image index 2.
			imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(description, id, smallImageCollection.Images.Count - 1));
			imageComboBoxEdit.Properties.EndInit();
		}
		
		public void AddItem(long id, string description, Image smallImage) {
			imageComboBoxEdit.Properties.BeginInit();
			smallImageCollection.AddImage(smallImage);
			imageComboBoxEdit.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(description, id, smallImageCollection.Images.Count - 1));
			imageComboBoxEdit.Properties.EndInit();
		}

		private void imageComboBoxEdit_Click(object sender, EventArgs e) {
			// Raises this control's own Click, so handlers attached to the panel also hear clicks
			// on the inner editor.
			InvokeOnClick(this, e);
		}
	}
}
