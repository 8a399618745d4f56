using System.Drawing;

using libNasUtils;

namespace FenbeVik.imgColtrol
{
    /// <summary>
    /// The imgTextBox with the TextBox2 pictures (DDNS page and password box).
    /// </summary>
    public class imgTextBox2 : imgTextBox
    {
        public imgTextBox2()
            : base(csImagePath.TextBox2, csImagePath.TextBox2_Focus, csImagePath.TextBox2_Disabled)
        {
            this.Name = "imgTextBox2";
            this.Size = new Size(199, 23);
        }
    }
}
