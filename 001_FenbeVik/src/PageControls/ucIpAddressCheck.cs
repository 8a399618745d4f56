using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.PageControls
{
    /// <summary>
    /// Checks, under the Loading box, that the selected NAS answers at its address, then moves on
    /// to the success page (NextPage(true)) or the failure page (NextPage(false)).
    /// </summary>
    public class ucIpAddressCheck : UserControl
    {
        private IContainer components = null;
        private PageMoveControl pControl;
        private Panel plCenter;
        private Loading loading;
        private bool state = false;

        public ucIpAddressCheck()
        {
            InitializeComponent();
            this.pControl.btnPrev.Click += (s, e) => { this.pControl.PrevPage(); };
            this.plCenter.BackgroundImage = new Bitmap(csImagePath.Back3);
            // Navigation stays locked while the check runs; the result page follows by itself.
            this.pControl.btnNext.Enabled = false;
            this.pControl.btnPrev.Enabled = false;

            // One-shot delay, so the page is shown in Main before the Loading box opens over it.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 800;
            t.Tick += new EventHandler(t_Tick);
            t.Start();
        }

        private void t_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer timer = sender as System.Windows.Forms.Timer;
            timer.Stop();
            timer.Tick -= new EventHandler(t_Tick);
            timer.Dispose();
            this.CheckIpAddress();
        }

        public void CheckIpAddress()
        {
            this.loading = new Loading(csNasInfo.selectNas, csNasInfo.AdminPassword);
            this.loading.FormClosed += new FormClosedEventHandler(loading_FormClosed);
            // The form is shown first: IsClose can only close a form whose window exists.
            this.loading.Show(this);
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.CheckNas));
        }

        /// <summary>
        /// Runs on a pool thread. Ping answers for every address on a loopback or local net, so
        /// the NAS counts as answering when its web port accepts a connection.
        /// </summary>
        private void CheckNas(object o)
        {
            csLog.LogWriter("CheckNas", "START");
            this.state = csNetwork.GetNetworkState(csNasInfo.selectNas.IpAddress, csNasInfo.HttpPort);
            csLog.LogWriter("CheckNas", "END_" + this.state.ToString());
            this.loading.IsClose();
        }

        private void loading_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.loading.FormClosed -= new FormClosedEventHandler(loading_FormClosed);
            // -10: the box was cancelled (Esc) or another page already replaced this one; Back is
            // given back instead of moving on.
            if (this.loading.Result == -10)
            {
                this.pControl.btnPrev.Enabled = true;
                return;
            }
            this.pControl.NextPage(this.state);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.plCenter = new Panel();
            this.pControl = new PageMoveControl();
            this.SuspendLayout();
            // 
            // plCenter
            // 
            this.plCenter.BackColor = Color.Transparent;
            this.plCenter.Location = new Point(0, 0);
            this.plCenter.Name = "plCenter";
            this.plCenter.Size = new Size(800, 474);
            this.plCenter.TabIndex = 6;
            // 
            // pControl
            // 
            this.pControl.BackColor = Color.Transparent;
            this.pControl.Dock = DockStyle.Bottom;
            this.pControl.Location = new Point(0, 474);
            this.pControl.Name = "pControl";
            this.pControl.Size = new Size(800, 41);
            this.pControl.TabIndex = 1;
            // 
            // ucIpAddressCheck
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.plCenter);
            this.Controls.Add(this.pControl);
            this.Name = "ucIpAddressCheck";
            this.Size = new Size(800, 515);
            this.ResumeLayout(false);
        }
    }
}
