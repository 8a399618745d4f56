using System;
using System.Windows.Forms;

namespace libNasUtils
{
    /// <summary>
    /// The wizard's message dialog. The language texts mark line breaks with "@@@".
    /// </summary>
    public static class csMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(ToLines(text), caption, buttons, icon);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(ToLines(text), caption);
        }

        private static string ToLines(string text)
        {
            return (text ?? "").Replace("@@@", Environment.NewLine);
        }
    }
}
