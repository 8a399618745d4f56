using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace libNasUtils
{
    /// <summary>
    /// Text drawing for the picture boxes the pages paint by hand. Sizes are in pixels and the
    /// font is csNasInfo.FontName (GDI+ falls back to its default family when it is missing).
    /// </summary>
    public static class csGraphic
    {
        /// <summary>
        /// Stops (hWnd) or restarts (IntPtr.Zero) the redrawing of a window while it is rebuilt.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWnd);

        /// <summary>
        /// One line centred in pic.
        /// </summary>
        public static void DrawCenterString(PictureBox pic, Graphics g, string text, int fontSize, Color color)
        {
            DrawLines(pic, g, new string[] { text ?? "" }, fontSize, color, FontStyle.Regular);
        }

        /// <summary>
        /// "@@@" splits the text into lines; each line is centred and the block is centred
        /// vertically in pic. bold is used for headers.
        /// </summary>
        public static void DrawCenterStringLines(PictureBox pic, Graphics g, string text, int fontSize, Color color, bool bold)
        {
            DrawLines(pic, g, SplitLines(text), fontSize, color, bold ? FontStyle.Bold : FontStyle.Regular);
        }

        /// <summary>
        /// Like DrawCenterStringLines, always bold (titles).
        /// </summary>
        public static void DrawCenterStringBold(PictureBox pic, Graphics g, string text, int fontSize, Color color, bool bold)
        {
            DrawLines(pic, g, SplitLines(text), fontSize, color, FontStyle.Bold);
        }

        /// <summary>
        /// Draws the text at x, y. ctl is often null (callers pass "sender as PictureBox" for other
        /// senders), so only g and the position are used.
        /// </summary>
        public static void DrawString(Control ctl, Graphics g, string text, float fontSize, Color color, int x, int y)
        {
            using (Font font = CreateFont(fontSize, FontStyle.Regular))
            using (SolidBrush brush = new SolidBrush(color))
            {
                g.DrawString(text ?? "", font, brush, x, y);
            }
        }

        private static string[] SplitLines(string text)
        {
            return (text ?? "").Split(new string[] { "@@@" }, StringSplitOptions.None);
        }

        private static Font CreateFont(float fontSize, FontStyle style)
        {
            return new Font(csNasInfo.FontName, fontSize, style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// The area is the picture box; without one (a sender that is not a PictureBox) it is the
        /// part of g that can be drawn on.
        /// </summary>
        private static void DrawLines(PictureBox pic, Graphics g, string[] lines, int fontSize, Color color, FontStyle style)
        {
            RectangleF area = pic != null ? new RectangleF(0, 0, pic.Width, pic.Height) : g.VisibleClipBounds;
            using (Font font = CreateFont(fontSize, style))
            using (SolidBrush brush = new SolidBrush(color))
            {
                float lineHeight = font.GetHeight(g);
                float y = area.Y + (area.Height - lineHeight * lines.Length) / 2;
                foreach (string line in lines)
                {
                    SizeF size = g.MeasureString(line, font);
                    g.DrawString(line, font, brush, area.X + (area.Width - size.Width) / 2, y);
                    y += lineHeight;
                }
            }
        }
    }
}
