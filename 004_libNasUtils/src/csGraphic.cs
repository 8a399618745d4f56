using System;
using System.Drawing;
using System.Windows.Forms;

namespace libNasUtils
{
    // SKELETON (issue 5 fills it)
    public static class csGraphic
    {
        public static void DrawCenterString(PictureBox pic, Graphics g, string text, int fontSize, Color color) { }
        public static void DrawCenterStringLines(PictureBox pic, Graphics g, string text, int fontSize, Color color, bool bold) { }
        public static void DrawCenterStringBold(PictureBox pic, Graphics g, string text, int fontSize, Color color, bool bold) { }
        public static void DrawString(Control ctl, Graphics g, string text, float fontSize, Color color, int x, int y) { }
        public static bool LockWindowUpdate(IntPtr hWnd) { return true; }
    }
}
