using System.Windows.Forms;

namespace FenbeVik.imgColtrol
{
    // SKELETON (issue 5 fills it)
    public class imgTextBox : UserControl
    {
        public bool PasswordChar { get; set; }
    }
}
