using System.Windows.Forms;

namespace FenbeVik.PageControls
{
    // SKELETON (issue 5 fills it)
    public class ucSelectRouteCount : UserControl
    {
    }
}
