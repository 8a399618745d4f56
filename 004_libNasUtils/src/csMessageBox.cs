using System.Windows.Forms;

namespace libNasUtils
{
    // SKELETON (issue 5 fills it)
    public static class csMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
    }
}
