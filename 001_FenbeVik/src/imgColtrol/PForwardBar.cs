/*
 * Draws one row of the port-forwarding list: a check box, the item name, the port number and a
 * success icon that starts hidden. The port number is kept only as the text of pbPortNo and
 * painted by its Paint handler. The name and port setters refresh their boxes so the new value is
 * drawn at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.imgColtrol {
	public partial class PForwardBar : UserControl {
		public int portNo;
		private string name = "";
		private bool itemChecked;

		public PForwardBar() {
			InitializeComponent();
			// Gives the check box image the same light grey as the row background.
			this.pfCheckBox.pbImage.BackColor = Color.FromArgb(245, 245, 247);
			this.BackgroundImage = new Bitmap(csImagePath.PFBAR2);
			this.pbPortNo.BackgroundImage = new Bitmap(csImagePath.PForward_PortNo);
			this.pbResultIcon.Image = new Bitmap(csImagePath.Succes);
			this.pbResultIcon.Visible = false;
		}


		public bool Checked {
			get { return this.pfCheckBox.Checked; }
			set { this.pfCheckBox.Checked = value; }
		}

		public int PortNo {
			get {
				// Reads the port back from the box text. Empty or non-numeric text, such as the
				// text of a row whose port was never set, gives 0.
				try { return Int32.Parse(pbPortNo.Text); } catch { return 0; }
			}

			set {
				pbPortNo.Text = value.ToString();
				pbPortNo.Refresh();
			}
		}
		public bool ItemChecked {
			get { return this.itemChecked; }
			set { 
				this.itemChecked = value;
				// The success icon is shown exactly while ItemChecked is true.
				this.pbResultIcon.Visible = this.itemChecked;
			}
		}

		public string ItemName {
			get { return name; }
			set {
				name = value;
				pbItemText.Refresh();
			}
		}

		private void pbItemText_Paint(object sender, PaintEventArgs e) {
			csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, this.ItemName, 12, Color.Black, false);
		}

		private void pbPortNo_Paint(object sender, PaintEventArgs e) {
			csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, this.PortNo.ToString(), 12, Color.Black, true);
		}
	}
}
