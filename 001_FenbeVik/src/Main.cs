using System;
using System.Drawing;
using System.Windows.Forms;
using FenbeVik.imgColtrol;
using FenbeVik.Navigate;
using FenbeVik.PageControls;
using libNasUtils;

namespace FenbeVik
{
    /// <summary>
    /// The wizard window: a borderless 800x600 form with its own title bar, and subPage below it
    /// holding the page shown (always Controls[0]; PageMoveControl swaps it).
    /// </summary>
    public class Main : Form
    {
        /// <summary>
        /// The title bar is the top of bg.png; the pages (800x515) fill the rest.
        /// </summary>
        private const int TitleHeight = 85;

        /// <summary>
        /// The one main window. Dialogs centre themselves on it.
        /// </summary>
        public static Form GetMain { get; private set; }

        /// <summary>
        /// The page order of the layout picked on the first page.
        /// </summary>
        public static INavigate Navigater { get; set; }

        public Panel subPage;
        private PictureBox pbIcon;
        private PictureBox pbMinimize;
        private ButtonExit btnClose;
        private Point dragStart;

        public Main()
        {
            GetMain = this;
            // The log must exist before the first page logs anything.
            csLog.CreateLogFile();
            this.InitializeComponent();
            this.BackgroundImage = new Bitmap(csImagePath.Background);
            this.pbIcon.Image = new Bitmap(csImagePath.Icon);
            this.pbMinimize.Image = new Bitmap(csImagePath.Minimize);
            this.pbMinimize.MouseEnter += (s, e) => this.pbMinimize.Image = new Bitmap(csImagePath.Minimize_Over);
            this.pbMinimize.MouseLeave += (s, e) => this.pbMinimize.Image = new Bitmap(csImagePath.Minimize);
            this.pbMinimize.Click += (s, e) => this.WindowState = FormWindowState.Minimized;
            this.btnClose.Click += (s, e) => this.FormCloseing();
            this.Text = csXmlData.GetLangXml("default", "title");

            // With no border, the window is moved by dragging its title bar.
            this.MouseDown += (s, e) => this.dragStart = e.Location;
            this.MouseMove += (s, e) =>
            {
                if (e.Button == MouseButtons.Left && this.dragStart.Y < TitleHeight)
                {
                    this.Location = new Point(this.Left + e.X - this.dragStart.X, this.Top + e.Y - this.dragStart.Y);
                }
            };

            this.subPage.Controls.Add(new ucSelectRouteCount());
            csLog.LogWriter("Main", "ucSelectRouteCount");
        }

        /// <summary>
        /// The dialog shown over the main window (Loading, wfPasswordBox, SetRoutePF...): the
        /// newest open form that is not Main, or null when none is open.
        /// </summary>
        public Form GetForm()
        {
            FormCollection forms = Application.OpenForms;
            for (int i = forms.Count - 1; i >= 0; i--)
            {
                if (!(forms[i] is Main))
                {
                    return forms[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Ends the wizard: closes the log and ends the process. Loading and the password box
        /// refuse to close while their work is pending, and SetRoutePF runs a foreground thread,
        /// so the process is ended outright rather than window by window.
        /// </summary>
        public void FormCloseing()
        {
            // SetNasStatus is true only while a setting is being written to the NAS.
            csLog.LogWriter("FormCloseing", "SetNasStatus_" + csNasInfo.SetNasStatus.ToString());
            try
            {
                csLog.EndLogData();
            }
            catch { }
            Environment.Exit(0);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Alt+F4 ends the wizard the same way as the Exit button.
            if (keyData == (Keys.Alt | Keys.F4))
            {
                this.FormCloseing();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any other close of the window (taskbar, system shutdown) also goes through it.
            this.FormCloseing();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The title is painted on the form itself so the whole title bar can be dragged.
            csGraphic.DrawString(null, e.Graphics, this.Text, 13, Color.White, 34, 9);
        }

        private void InitializeComponent()
        {
            this.subPage = new Panel();
            this.pbIcon = new PictureBox();
            this.pbMinimize = new PictureBox();
            this.btnClose = new ButtonExit();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.BackColor = Color.Transparent;
            this.pbIcon.Location = new Point(6, 4);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new Size(24, 24);
            this.pbIcon.TabStop = false;
            // 
            // pbMinimize
            // 
            this.pbMinimize.BackColor = Color.Transparent;
            this.pbMinimize.Cursor = Cursors.Hand;
            this.pbMinimize.Location = new Point(750, 6);
            this.pbMinimize.Name = "pbMinimize";
            this.pbMinimize.Size = new Size(19, 19);
            this.pbMinimize.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(773, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(19, 19);
            // 
            // subPage
            // 
            this.subPage.BackColor = Color.Transparent;
            this.subPage.Location = new Point(0, TitleHeight);
            this.subPage.Name = "subPage";
            this.subPage.Size = new Size(800, 515);
            // 
            // Main
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.subPage);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pbMinimize);
            this.Controls.Add(this.pbIcon);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
