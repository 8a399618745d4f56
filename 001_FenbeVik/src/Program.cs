using System;
using System.Windows.Forms;

namespace FenbeVik
{
    // SKELETON (issue 5 fills it)
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}

// ucSelectNasAndIpSetting.cs names this namespace in a using line; nothing in it is used.
namespace FenbeVik.PageControls.NAS
{
}
