using System.Windows.Forms;

namespace IPAddressControlLib
{
    // SKELETON (issue 5 fills it)
    public class IPAddressControl : UserControl
    {
        public bool AllowInternalTab { get; set; }
        public bool AutoHeight { get; set; }
        public bool ReadOnly { get; set; }
        public new BorderStyle BorderStyle { get; set; }
    }
}
