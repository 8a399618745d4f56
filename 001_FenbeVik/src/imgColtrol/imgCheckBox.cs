using System.Windows.Forms;

namespace FenbeVik.imgColtrol
{
    // SKELETON (issue 5 fills it)
    public class imgCheckBox : UserControl
    {
        public PictureBox pbImage = new PictureBox();
        public bool Checked { get; set; }
        public event ChangeEnabled onChangeChecked;
    }
}
