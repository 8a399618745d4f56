using System;
using System.Windows.Forms;

namespace LGNASUpdate
{
    static class Program
    {
        /// <summary>
        /// The launcher starts the updater with the argument "start".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmMain form = new frmMain();
            // The form's constructor has already ended the tool when there is nothing to update.
            if (!csUpdateCheck.Exited)
            {
                // Under Mono a window closed while its Load still runs (the close button during a
                // download) leaves Application.Run waiting: end once frmMain_Load is done.
                form.Load += delegate { if (form.IsDisposed) { Environment.Exit(0); } };
                Application.Run(form);
            }
        }
    }
}
