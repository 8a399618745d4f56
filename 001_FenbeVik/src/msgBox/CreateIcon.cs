using System.Windows.Forms;

namespace FenbeVik.MsgBox
{
    // SKELETON (issue 6 fills it)
    public class CreateIcon : Form
    {
        public CreateIcon(string title, string message)
        {
        }
    }
}
