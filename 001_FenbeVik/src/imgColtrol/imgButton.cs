using System.Windows.Forms;

namespace FenbeVik.imgColtrol
{
    // SKELETON (issue 5 fills it)
    public class imgButton : UserControl
    {
    }
}
