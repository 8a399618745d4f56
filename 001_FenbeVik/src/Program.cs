using System;
using System.Windows.Forms;

namespace FenbeVik
{
    static class Program
    {
        /// <summary>
        /// The wizard runs as long as its main window; Main.FormCloseing ends it.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}

// ucSelectNasAndIpSetting.cs names this namespace in a using line; nothing in it is used.
namespace FenbeVik.PageControls.NAS
{
}
