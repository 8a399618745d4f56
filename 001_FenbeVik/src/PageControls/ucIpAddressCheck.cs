using System.Windows.Forms;

namespace FenbeVik.PageControls
{
    // SKELETON (issue 7 fills it)
    public class ucIpAddressCheck : UserControl
    {
    }
}
