/*
 * A borderless launcher window that asks whether to start an update. The constructor sends Win+M.
 * Load then builds the window from PNG files under the working directory and reads its localized
 * strings from an XML file picked by the user's language. It shows the installed and update
 * versions from csInfo. Each clickable image has a twin hover image at the same spot, and mouse
 * events swap which one is visible. Both close images call AppExit and end the application. Both
 * OK images launch LGNASUpdate.exe with "start" and then end the application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LGNASStart
{
	public class frmMain : Form
	{
		private const int KEYEVENTF_KEYUP = 2;

		private const int VK_LWIN = 91;

		private IContainer components;

		private PictureBox picLog;

		private Label lblDiscription;

		private PictureBox picClose;

		private Label lblIntalledVersion;

		private PictureBox picTitle;

		private Label lblUpdateVersion;

		private PictureBox picArrow;

		private PictureBox picButton;

		private PictureBox picCloseOver;

		private PictureBox picButton_up;

		/// <summary>
		/// Full path of the language XML, set in frmMain_Load. Every paint handler passes it to
		/// getXmlValue. If it is still null, File.Exists returns false and the text comes back
		/// empty.
		/// </summary>
		private string strDiscriptionFile;

		public frmMain()
		{
			this.InitializeComponent();
			// Presses the left Windows key and M (virtual-key 77), the shell shortcut that
			// minimizes open windows, then releases both keys with flag 2 (KEYEVENTF_KEYUP).
			frmMain.keybd_event(91, 0, 0, 0);
			frmMain.keybd_event(77, 0, 0, 0);
			frmMain.keybd_event(77, 0, 2, 0);
			frmMain.keybd_event(91, 0, 2, 0);
			LGNASLog.csLog.writeLog(0, "frmMain()", "end");
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "keybd_event")]
		private static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LGNASStart.frmMain));
			this.picLog = new PictureBox();
			this.lblDiscription = new Label();
			this.picClose = new PictureBox();
			this.lblIntalledVersion = new Label();
			this.picTitle = new PictureBox();
			this.lblUpdateVersion = new Label();
			this.picArrow = new PictureBox();
			this.picButton = new PictureBox();
			this.picCloseOver = new PictureBox();
			this.picButton_up = new PictureBox();
			((System.ComponentModel.ISupportInitialize)this.picLog).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picClose).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picTitle).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picArrow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picButton).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picCloseOver).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picButton_up).BeginInit();
			base.SuspendLayout();
			this.picLog.BackColor = System.Drawing.Color.Transparent;
			this.picLog.Location = new System.Drawing.Point(29, 12);
			this.picLog.Name = "picLog";
			this.picLog.Size = new System.Drawing.Size(41, 31);
			this.picLog.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLog.TabIndex = 0;
			this.picLog.TabStop = false;
			this.lblDiscription.AutoSize = true;
			this.lblDiscription.BackColor = System.Drawing.Color.Transparent;
			this.lblDiscription.Font = new System.Drawing.Font("MS Reference Sans Serif", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblDiscription.Location = new System.Drawing.Point(12, 51);
			this.lblDiscription.Name = "lblDiscription";
			this.lblDiscription.Size = new System.Drawing.Size(168, 16);
			this.lblDiscription.TabIndex = 2;
			this.lblDiscription.Text = "SELSALIO NAS Installation Wizard";
			this.lblDiscription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.picClose.BackColor = System.Drawing.Color.Transparent;
			this.picClose.Location = new System.Drawing.Point(235, 12);
			this.picClose.Name = "picClose";
			this.picClose.Size = new System.Drawing.Size(26, 21);
			this.picClose.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picClose.TabIndex = 3;
			this.picClose.TabStop = false;
			this.picClose.MouseMove += new MouseEventHandler(this.picClose_MouseMove);
			this.picClose.Click += new EventHandler(this.picClose_Click);
			this.lblIntalledVersion.AutoSize = true;
			this.lblIntalledVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblIntalledVersion.Font = new System.Drawing.Font("MS Reference Sans Serif", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblIntalledVersion.Location = new System.Drawing.Point(38, 84);
			this.lblIntalledVersion.Name = "lblIntalledVersion";
			this.lblIntalledVersion.Size = new System.Drawing.Size(33, 16);
			this.lblIntalledVersion.TabIndex = 4;
			this.lblIntalledVersion.Text = "Ver.";
			this.picTitle.BackColor = System.Drawing.Color.Transparent;
			this.picTitle.Location = new System.Drawing.Point(81, 12);
			this.picTitle.Name = "picTitle";
			this.picTitle.Size = new System.Drawing.Size(41, 31);
			this.picTitle.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picTitle.TabIndex = 5;
			this.picTitle.TabStop = false;
			this.picTitle.Paint += new PaintEventHandler(this.picTitle_Paint);
			this.lblUpdateVersion.AutoSize = true;
			this.lblUpdateVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblUpdateVersion.Font = new System.Drawing.Font("MS Reference Sans Serif", 9f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
			this.lblUpdateVersion.Location = new System.Drawing.Point(188, 84);
			this.lblUpdateVersion.Name = "lblUpdateVersion";
			this.lblUpdateVersion.Size = new System.Drawing.Size(33, 16);
			this.lblUpdateVersion.TabIndex = 6;
			this.lblUpdateVersion.Text = "Ver.";
			this.picArrow.BackColor = System.Drawing.Color.Transparent;
			this.picArrow.Location = new System.Drawing.Point(128, 73);
			this.picArrow.Name = "picArrow";
			this.picArrow.Size = new System.Drawing.Size(41, 31);
			this.picArrow.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picArrow.TabIndex = 7;
			this.picArrow.TabStop = false;
			this.picButton.BackColor = System.Drawing.Color.Transparent;
			this.picButton.Location = new System.Drawing.Point(128, 120);
			this.picButton.Name = "picButton";
			this.picButton.Size = new System.Drawing.Size(41, 31);
			this.picButton.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picButton.TabIndex = 8;
			this.picButton.TabStop = false;
			this.picButton.MouseMove += new MouseEventHandler(this.picButton_MouseMove);
			this.picButton.Click += new EventHandler(this.picButton_Click);
			this.picButton.Paint += new PaintEventHandler(this.picButton_Paint);
			this.picCloseOver.BackColor = System.Drawing.Color.Transparent;
			this.picCloseOver.Location = new System.Drawing.Point(267, 27);
			this.picCloseOver.Name = "picCloseOver";
			this.picCloseOver.Size = new System.Drawing.Size(26, 21);
			this.picCloseOver.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picCloseOver.TabIndex = 9;
			this.picCloseOver.TabStop = false;
			this.picCloseOver.MouseLeave += new EventHandler(this.picCloseOver_MouseLeave);
			this.picCloseOver.Click += new EventHandler(this.picCloseOver_Click);
			this.picButton_up.BackColor = System.Drawing.Color.Transparent;
			this.picButton_up.Location = new System.Drawing.Point(186, 120);
			this.picButton_up.Name = "picButton_up";
			this.picButton_up.Size = new System.Drawing.Size(41, 31);
			this.picButton_up.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picButton_up.TabIndex = 10;
			this.picButton_up.TabStop = false;
			this.picButton_up.Visible = false;
			this.picButton_up.MouseLeave += new EventHandler(this.picButton_up_MouseLeave);
			this.picButton_up.Click += new EventHandler(this.picButton_up_Click);
			this.picButton_up.Paint += new PaintEventHandler(this.picButton_up_Paint);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(438, 218);
			base.ControlBox = false;
			base.Controls.Add(this.picButton);
			base.Controls.Add(this.picArrow);
			base.Controls.Add(this.lblUpdateVersion);
			base.Controls.Add(this.picTitle);
			base.Controls.Add(this.lblIntalledVersion);
			base.Controls.Add(this.picClose);
			base.Controls.Add(this.lblDiscription);
			base.Controls.Add(this.picLog);
			base.Controls.Add(this.picButton_up);
			base.Controls.Add(this.picCloseOver);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "frmMain";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SELSALIO NAS Start";
			base.Load += new EventHandler(this.frmMain_Load);
			((System.ComponentModel.ISupportInitialize)this.picLog).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picClose).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picTitle).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picArrow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picButton).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCloseOver).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picButton_up).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Calls AppExit with three false flags, then ends this thread's message loop and then all
		/// message loops.
		/// </summary>
		private void picClose_Click(object sender, EventArgs e)
		{
			LGNASLog.csLog.writeLog(0, "Close click", "exit");
			new csUpdateCheck().AppExit(false, false, false);
			System.Windows.Forms.Application.ExitThread();
			System.Windows.Forms.Application.Exit();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			try
			{
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "start");
				// Resolves against the process working directory, not the executable's folder. For
				// UserLangString "en" this gives CurrentDirectory\XML\lgniw_lang_en.xml.
				this.strDiscriptionFile = System.Environment.CurrentDirectory + "\\XML\\lgniw_lang_" + csInfo.UserLangString + ".xml";
				Bitmap bitmap = new Bitmap(System.Environment.CurrentDirectory + "/images/up_back.png");
                // The window takes its size from the background image. Later layout uses
                // this.Width, so the label width and the arrow centering both follow the image
                // size.
                this.Width = bitmap.Width;
				this.Height = bitmap.Height;
				this.BackgroundImage = bitmap;
				this.picClose.Image = new Bitmap(System.Environment.CurrentDirectory + "/images/up_finish.png");
                // The normal and hover close images share one position, so toggling Visible looks
                // like a hover effect on a single button.
                this.picClose.Left = 410;
				this.picClose.Top = 5;
				this.picCloseOver.Image = new Bitmap(System.Environment.CurrentDirectory + "/images/up_finish_over.png");
                this.picCloseOver.Left = 410;
				this.picCloseOver.Top = 5;
				this.picCloseOver.Visible = false;
				this.picLog.Image = new Bitmap(System.Environment.CurrentDirectory + "/images/up_icon.png");
				this.picLog.Left = 15;
				this.picLog.Top = 14;
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "start 1");
                this.picTitle.Left = 60;
				this.picTitle.Top = 22;
                this.picTitle.Width = 350;
				this.picTitle.Height = 30;
				this.lblDiscription.Left = 30;
				this.lblDiscription.Top = 80;
				// AutoSize must be off, or the fixed width and height set next would be replaced
				// by the text's own size.
				this.lblDiscription.AutoSize = false;
				// Leaves the same margin on both sides. For a 438-pixel-wide window this is 438 -
				// 30 * 2 = 378.
				this.lblDiscription.Width = this.Width - this.lblDiscription.Left * 2;
				this.lblDiscription.Height = 45;
				this.lblDiscription.Font = new System.Drawing.Font(csInfo.FontName, 10f);
				this.lblDiscription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// "@@@" in the XML text becomes a line break. A missing file or node leaves the
				// label empty.
				this.lblDiscription.Text = this.getXmlValue(this.strDiscriptionFile, "update/discription").Replace("@@@", System.Environment.NewLine);
				this.lblDiscription.ForeColor = Color.FromArgb(255, 255, 255);
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "start 2");
				this.lblIntalledVersion.Left = 68;
				this.lblIntalledVersion.Top = 123;
				this.lblIntalledVersion.Font = new System.Drawing.Font(csInfo.FontName, 10f);
				this.lblIntalledVersion.ForeColor = Color.FromArgb(255, 255, 255);
				this.lblUpdateVersion.Left = 245;
				this.lblUpdateVersion.Top = 123;
				this.lblUpdateVersion.Font = new System.Drawing.Font(csInfo.FontName, 10f);
				this.lblUpdateVersion.ForeColor = Color.FromArgb(255, 255, 255);
				Bitmap bitmap2 = new Bitmap(System.Environment.CurrentDirectory + "/images/up_arrow.png");
				this.picArrow.Image = bitmap2;
				// Centers the arrow horizontally. For a 438-wide window and a 40-wide arrow, Left
				// = 219 - 20 = 199.
				this.picArrow.Left = this.Width / 2 - bitmap2.Width / 2;
				this.picArrow.Top = 129;
				this.picButton.Image = new Bitmap(System.Environment.CurrentDirectory + "/images/up_OK.png");
				this.picButton.Left = 185;
				this.picButton.Top = 161;
				// The hover OK image sits exactly on the normal one and stays hidden until the
				// mouse moves over it.
				this.picButton_up.Image = new Bitmap(System.Environment.CurrentDirectory + "/images/up_OK_over.png");
				this.picButton_up.Left = 185;
				this.picButton_up.Top = 161;
                this.picButton_up.Visible = false;
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "start 3");
				new csModTrans().Trans_FormW(this, Color.Fuchsia, this.Width, this.Height);
				this.lblIntalledVersion.Text = "Ver. " + csInfo.InstalledVersion;
				this.lblUpdateVersion.Text = "Ver. " + csInfo.UpdateVersion;
				LGNASLog.csLog.writeLog(0, "frmMain_Load()_install", csInfo.InstalledVersion);
				LGNASLog.csLog.writeLog(0, "frmMain_Load()_update", csInfo.UpdateVersion);
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "start 4");
				base.WindowState = FormWindowState.Normal;
				base.Show();
				base.Activate();
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", "end");
			}
			catch (System.Exception ex)
			{
				LGNASLog.csLog.writeLog(0, "frmMain_Load()", ex.ToString());
				throw;
			}
		}

		private void picButton_Click(object sender, EventArgs e)
		{
			// Unlike the close path, this does not call AppExit before ending the message loops.
			new csProcess().Run_ShellWait(System.Environment.CurrentDirectory + "\\LGNASUpdate.exe", "start", false, ProcessWindowStyle.Normal);
			System.Windows.Forms.Application.ExitThread();
			System.Windows.Forms.Application.Exit();
		}

		private void picButton_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color foreColor = Color.FromArgb(255, 255, 255);
			// The caption is reread from the XML file on every repaint.
			this.DrawCenterString(this.picButton, g, this.getXmlValue(this.strDiscriptionFile, "update/ok"), 15, foreColor);
		}

		/// <summary>
		/// Creates a pixel-sized font, measures the text and offsets it to the box's center, with 2
		/// pixels lifted off the top. The int casts truncate the offsets. Example: a 100x40 box
		/// with 60x18 text gives x = 50 - 30 = 20 and y = 20 - 9 - 2 = 9. The font and brush are
		/// made and disposed on each call.
		/// </summary>
		public void DrawCenterString(PictureBox pic, Graphics g, string text, int fontSize, Color foreColor)
		{
			Color color = foreColor;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			System.Drawing.StringFormat genericTypographic = System.Drawing.StringFormat.GenericTypographic;
			System.Drawing.Font font = new System.Drawing.Font(csInfo.FontName, (float)fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
			float width = g.MeasureString(text, font).Width;
			float height = g.MeasureString(text, font).Height;
			System.Drawing.Brush brush = new SolidBrush(color);
			g.DrawString(text, font, brush, (float)(pic.Width / 2 - (int)(width / 2f)), (float)(pic.Height / 2 - (int)(height / 2f) - 2));
			brush.Dispose();
			font.Dispose();
		}

		/// <summary>
		/// Hides the normal image and shows the hover image, so the next MouseLeave or Click
		/// arrives on picCloseOver.
		/// </summary>
		private void picClose_MouseMove(object sender, MouseEventArgs e)
		{
			base.Cursor = Cursors.Hand;
			this.picCloseOver.Visible = true;
			this.picClose.Visible = false;
			// Repaints without pumping messages: DoEvents here swallowed the click and the quit under Mono.
			this.Update();
		}

		/// <summary>
		/// The leave event comes from the hover image because it covers the normal one. Showing the
		/// normal image again restores the idle look.
		/// </summary>
		private void picCloseOver_MouseLeave(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Arrow;
			this.picCloseOver.Visible = false;
			this.picClose.Visible = true;
			this.Update();
		}

		private void picCloseOver_Click(object sender, EventArgs e)
		{
			new csUpdateCheck().AppExit(false, false, false);
			System.Windows.Forms.Application.ExitThread();
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// XmlResolver is null, so no external resources are resolved while loading. The node path
		/// is prefixed, so "update/ok" becomes "//root/update/ok". Only the first match is used. A
		/// missing file or node returns an empty string, while malformed XML makes Load throw.
		/// </summary>
		private string getXmlValue(string strFileName, string strNode)
		{
			string result = "";
			System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
			xmlDocument.XmlResolver = null;
			if (System.IO.File.Exists(strFileName))
			{
				xmlDocument.Load(strFileName);
				System.Xml.XmlElement documentElement = xmlDocument.DocumentElement;
				System.Xml.XmlNode xmlNode = xmlDocument.SelectSingleNode("//root/" + strNode);
				if (xmlNode != null)
				{
					result = xmlNode.InnerText;
				}
			}
			return result;
		}

		/// <summary>
		/// Same swap as the close button: the hover OK image takes over, and its MouseLeave
		/// restores this one.
		/// </summary>
		private void picButton_MouseMove(object sender, MouseEventArgs e)
		{
			base.Cursor = Cursors.Hand;
			this.picButton_up.Visible = true;
			this.picButton.Visible = false;
			this.Update();
		}

		private void picButton_up_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Color foreColor = Color.FromArgb(255, 255, 255);
			this.DrawCenterString(this.picButton, g, this.getXmlValue(this.strDiscriptionFile, "update/ok"), 15, foreColor);
		}

		private void picButton_up_MouseLeave(object sender, EventArgs e)
		{
			base.Cursor = Cursors.Arrow;
			this.picButton.Visible = true;
			this.picButton_up.Visible = false;
			this.Update();
		}

		/// <summary>
		/// Same action as picButton_Click, reached when the hover image is on top.
		/// </summary>
		private void picButton_up_Click(object sender, EventArgs e)
		{
			new csProcess().Run_ShellWait(System.Environment.CurrentDirectory + "\\LGNASUpdate.exe", "start", false, ProcessWindowStyle.Normal);
			System.Windows.Forms.Application.ExitThread();
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// The title text comes from the "default/title" node and is drawn bold at 18 pixels.
		/// </summary>
		private void picTitle_Paint(object sender, PaintEventArgs e)
		{
			string text = this.getXmlValue(this.strDiscriptionFile, "default/title");
			Graphics g = e.Graphics;
			Color foreColor = Color.FromArgb(255, 255, 255);
			this.DrawRightString(this.picTitle, g, text, 18, foreColor);
		}

		/// <summary>
		/// The text starts at the left edge (x = 0) and is centered only vertically. Example: a
		/// 30-high box with 22-high text gives y = 15 - 11 = 4.
		/// </summary>
		public void DrawRightString(PictureBox pic, Graphics g, string text, int fontSize, Color foreColor)
		{
			Color color = foreColor;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			System.Drawing.StringFormat genericTypographic = System.Drawing.StringFormat.GenericTypographic;
			System.Drawing.Font font = new System.Drawing.Font(csInfo.FontName, (float)fontSize, FontStyle.Bold, GraphicsUnit.Pixel);
			float width = g.MeasureString(text, font).Width;
			float height = g.MeasureString(text, font).Height;
			System.Drawing.Brush brush = new SolidBrush(color);
			g.DrawString(text, font, brush, 0f, (float)(pic.Height / 2 - (int)(height / 2f)));
			brush.Dispose();
			font.Dispose();
		}
	}
}
