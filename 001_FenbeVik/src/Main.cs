using System.Windows.Forms;
using FenbeVik.Navigate;

namespace FenbeVik
{
    // SKELETON (issue 5 fills it)
    public class Main : Form
    {
        public static Form GetMain { get; private set; }
        public static INavigate Navigater { get; set; }
        public Panel subPage = new Panel();
        public Form GetForm() { return null; }
        public void FormCloseing() { }
    }
}
