/*
 * Draws one row of a test list: a label on the left and, depending on Type, either a checkbox or a
 * result text with an icon. Setting ItemText or ResultText stores the string and repaints its box
 * immediately. The paint handlers draw the stored strings centered at size 12. The constructor
 * starts the row as CheckType and turns the checkbox white over the designer's grey.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using libNasUtils;

namespace FenbeVik.imgColtrol
{
    public partial class TestBar : UserControl
    {
        private string itemText = "";
        private string resultText = "";

        public TestBar()
        {
            InitializeComponent();

            this.BackgroundImage = new Bitmap(csImagePath.DescBar);

            // Assigns through the property rather than the field, so the visibility switch runs.
            this.Type = TestBarType.CheckType;
            this.chkBox.pbImage.BackColor = System.Drawing.Color.White;
            this.chkBox.BackColor = System.Drawing.Color.White;
        }

        private TestBarType type;

        public TestBarType Type
        {
            get { return type; }
            set
            {
                // Any value other than CheckType gives a result row. It also resets resultText to
                // the standby language entry without repainting, so that text appears on the next
                // paint.
                switch (value)
                {
                    case TestBarType.CheckType:                        
                        chkBox.Visible = true;
                        pbResultText.Visible = false;
                        pbResultIcon.Visible = false;
                        break;
                    default:
                        chkBox.Visible = false;
                        pbResultText.Visible = true;
                        pbResultIcon.Visible = true;
                        resultText = csXmlData.GetLangXml("ucddnsconnectioncheck", "resultstandby");                    
                        break;
                }

                type = value;
            }
        }


        private void pbItemText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, this.ItemText, 12, Color.Black, false);            
        }

        private void pbResultText_Paint(object sender, PaintEventArgs e)
        {
            csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, this.ResultText, 12, Color.Black, true);
        }

        public string ItemText
        {
            get { return itemText; }
            set 
            {
                // Refresh repaints at once, so the new label shows without waiting for a later
                // invalidation.
                itemText = value;
                this.pbItemText.Refresh();
            }
        }

        public string ResultText
        {
            get { return resultText; }
            set 
            {
                resultText = value;
                this.pbResultText.Refresh();
            }
        }

        /// <summary>
        /// Reads and writes the inner checkbox directly, so the value is kept even while a
        /// result-type row hides the checkbox.
        /// </summary>
        public bool Checked
        {
            get { return this.chkBox.Checked; }
            set { this.chkBox.Checked = value; }
        }
    }
}
