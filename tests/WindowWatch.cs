using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Tests.WindowWatch]

namespace Tests
{
    /// <summary>
    /// No test here runs for 40 s; one that does waits on a window it does not expect (a prompt,
    /// a message box). Its windows but the wizard's main window (whose closing ends the process)
    /// are then closed, every 5 s, so the test goes on, and it fails.
    /// </summary>
    public class WindowWatchAttribute : BeforeAfterTestAttribute
    {
        private System.Threading.Timer timer;
        private volatile string closed;

        public override void Before(MethodInfo methodUnderTest)
        {
            closed = null;
            timer = new System.Threading.Timer(state => CloseWindows(), null, 40000, 5000);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            timer.Dispose();
            if (closed != null)
            {
                throw new XunitException("A window the test does not expect was still open after 40 s: " + closed);
            }
        }

        private void CloseWindows()
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FenbeVik.Main)).ToList())
                {
                    closed += f.GetType().Name + " ";
                    f.BeginInvoke(new Action(f.Close));
                }
            }
            catch (Exception ex)
            {
                // The list changed under the enumeration: the next round closes what is left.
                Console.WriteLine(ex.Message);
            }
        }
    }
}
