using System.Windows.Forms;

namespace FenbeVik.PageControls
{
    // SKELETON (issue 8 fills it)
    public class ucNasSettingComplete : UserControl
    {
    }
}
