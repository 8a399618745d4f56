/*
 * A form hosting the Guide browser that on load docks itself at the top-right of the primary
 * screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeVik.msgBox
{
    public partial class RouteGuide : Form
    {
        public RouteGuide()
        {
            InitializeComponent();
        }
        private void RouteGuide_Load(object sender, EventArgs e)
        {
            Size s = Screen.PrimaryScreen.WorkingArea.Size;  //获取屏幕的大小
            // Example: working width 1920, form width 800 gives x 1120.
            int x = s.Width - this.Width;               //获取窗体左上角横坐标      

            this.Location = new Point(x, 0);//设置窗体左上角坐标        
        }
    }
}
