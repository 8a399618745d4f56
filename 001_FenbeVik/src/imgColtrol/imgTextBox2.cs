using System.Windows.Forms;

namespace FenbeVik.imgColtrol
{
    // SKELETON (issue 5 fills it)
    public class imgTextBox2 : UserControl
    {
        public bool PasswordChar { get; set; }
    }
}
