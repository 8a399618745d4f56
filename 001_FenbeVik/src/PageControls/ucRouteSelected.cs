/*
 * Lets the user pick a router brand and model from lists read from XML data, under a diagram and
 * guide text chosen by the shared RouteCase and RouteNo values in libNasUtils.csNasInfo. On Load
 * the brand list is rebuilt and any earlier choice kept in csNasInfo.MyRoute is selected again.
 * Changing the brand refills the model list, and both combo handlers keep Next disabled while the
 * model placeholder is selected. Next copies both selections into MyRoute, and Prev clears them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeVik.PageControls
{
    public partial class ucRouteSelected : UserControl
    {
        #region Constructor
        public ucRouteSelected()
        {
            InitializeComponent();
            // Emptying MyRoute means the next Load finds a blank Brand and skips the restore step,
            // so both lists start on their first entry.
            this.pControl.btnPrev.Click += (s, e) =>
            {
                libNasUtils.csNasInfo.MyRoute.Brand = "";
                libNasUtils.csNasInfo.MyRoute.Model = "";
                if (libNasUtils.csNasInfo.RouteNo == 1 && libNasUtils.csNasInfo.RouteCase == 2)
                {
                    this.pControl.PrevPage();
                }
                else
                {
                    this.pControl.PrevPage();
                }

            };
            // The combo handlers disable Next while the message_20 model placeholder is selected,
            // so this normally saves a real model or the message_21 entry, as display text, into
            // the shared MyRoute.
            this.pControl.btnNext.Click += (s, e) =>
            {
                libNasUtils.csNasInfo.MyRoute.Brand = cbBrand.SelectedItem.ToString();
                libNasUtils.csNasInfo.MyRoute.Model = cbModel.SelectedItem.ToString();

                this.pControl.NextPage(false);
            };

            plCenter.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Content);
            RouteList.BackgroundImage = new Bitmap(libNasUtils.csImagePath.RouteList);
        }
        #endregion

        #region Private Methods
        private void ucRouteGuide_Load(object sender, EventArgs e)
        {
            this.pbicon.Image = new Bitmap(libNasUtils.csImagePath.TxtPoint);

            libNasUtils.csNasInfo.SetpForward = true;

            cbBrand.Items.Clear();

            // Brand list order is the message_19 placeholder at index 0, then each company from
            // RoutCompanyList, then the message_21 entry last; the brand handler recognises both
            // special entries by comparing their text.
            List<string> Brandcombo = libNasUtils.csXmlData.RoutCompanyList();
            cbBrand.Items.Add(libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_19"));
            foreach (string com in Brandcombo)
            {
                cbBrand.Items.Add(com);
            }
            cbBrand.Items.Add(libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_21"));
            // After the Clear above, choosing index 0 raises cbBrand_SelectedIndexChanged, which
            // puts the model placeholder in cbModel and disables Next before any restore below.
            cbBrand.SelectedIndex = 0;

            // Cases 1 and 3 hide the diagram and move the list up from y 312 to y 182 to fill the
            // gap; the other matched cases show a diagram picked by RouteCase and RouteNo with the
            // list at y 312. Any other combination leaves the designer layout and sets no diagram
            // image here.
            if (libNasUtils.csNasInfo.RouteCase == 1 || libNasUtils.csNasInfo.RouteCase == 3)
            {
                RouteImage.Visible = false;
                Point a = new Point(125, 182);
                RouteList.Location = a;
            }
            else if (libNasUtils.csNasInfo.RouteCase == 2 && libNasUtils.csNasInfo.RouteNo == 2)
            {
                this.RouteImage.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Nas2_2);
                RouteImage.Visible = true;
                Point a = new Point(125, 312);
                RouteList.Location = a;

            }
            else if (libNasUtils.csNasInfo.RouteCase == 2 && libNasUtils.csNasInfo.RouteNo == 1)
            {
                this.RouteImage.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Nas2_1);
                RouteImage.Visible = true;
                Point a = new Point(125, 312);
                RouteList.Location = a;

            }
            else if (libNasUtils.csNasInfo.RouteCase == 4)
            {
                this.RouteImage.BackgroundImage = new Bitmap(libNasUtils.csImagePath.Nas4_1);
                RouteImage.Visible = true;
                Point a = new Point(125, 312);
                RouteList.Location = a;

            }
            // The brand must be selected first, because that raises the brand handler, which
            // rebuilds cbModel; only then can the saved model be found. If the saved brand no
            // longer exists in the list, the models stay at the placeholder.
            if (libNasUtils.csNasInfo.MyRoute.Brand != "")
            {
                foreach (string Brand in cbBrand.Items)
                {
                    if (Brand == libNasUtils.csNasInfo.MyRoute.Brand)
                    {
                        cbBrand.SelectedItem = Brand;
                        break;
                    }
                }
                foreach (string Model in cbModel.Items)
                {
                    if (Model == libNasUtils.csNasInfo.MyRoute.Model)
                    {
                        cbModel.SelectedItem = Model;
                        break;
                    }
                }
            }
        }
        private string Message()
        {
            string returns = libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_4") + "\r\n" + libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_5");
            returns += "\r\n\r\n";
            returns += string.Format("{0}\t{1}\r\n", libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "text_1"), libNasUtils.csNasInfo.TestHttpPort);
            returns += string.Format("{0}\t{1}\r\n", libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "text_2"), libNasUtils.csNasInfo.TestFtpPort);
            returns += string.Format("{0}\t{1}\r\n", libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "text_3"), libNasUtils.csNasInfo.TestAjaxPort);
            return returns;
        }
        /// <summary>
        /// Uses the same case split as Load so the text matches the diagram shown; a RouteCase and
        /// RouteNo pair that no branch matches leaves the box blank.
        /// </summary>
        private void pbConfigGuide_Paint(object sender, PaintEventArgs e)
        {
            if (libNasUtils.csNasInfo.RouteCase == 1 || libNasUtils.csNasInfo.RouteCase == 3)
            {
                libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_18"), 14, Color.Black, false);
            }
            else if (libNasUtils.csNasInfo.RouteCase == 2 && libNasUtils.csNasInfo.RouteNo == 2)
            {
                // Two language entries are joined into one string with the literal "@@@" between
                // them before being passed to DrawCenterStringLines.
                libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_15") + "@@@" + libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_16"), 14, Color.Black, false);
            }
            else if (libNasUtils.csNasInfo.RouteCase == 2 && libNasUtils.csNasInfo.RouteNo == 1)
            {
                libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_12"), 14, Color.Black, false);
            }
            else if (libNasUtils.csNasInfo.RouteCase == 4)
            {
                libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_15") + "@@@" + libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_12"), 14, Color.Black, false);
            }
        }
        /// <summary>
        /// Rebuilds cbModel for the new brand and sets Next; each SelectedIndex assignment here
        /// also runs cbModel_SelectedIndexChanged, which sets Next again by the same rule.
        /// </summary>
        private void cbBrand_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbModel.Items.Clear();

            // Choosing the final message_21 brand offers only that entry as the model and enables
            // Next at once.
            if (cbBrand.SelectedItem.ToString() == libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_21"))
            {

                cbModel.Items.Clear();
                cbModel.Items.Add(libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_21"));
                cbModel.SelectedIndex = 0;
                this.pControl.btnNext.Enabled = true;
            }
            else
            {
                // Otherwise the list starts with the message_20 placeholder selected and Next
                // disabled. Example: the message_19 brand placeholder gives a model list of just
                // that placeholder, while a real company gives placeholder, its models from
                // RoutModelList, then message_21.
                this.pControl.btnNext.Enabled = false;
                cbModel.Items.Add(libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_20"));
                cbModel.SelectedIndex = 0;

                if (cbBrand.SelectedItem.ToString() != libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_19"))
                {


                    List<string> Modelcomblo = libNasUtils.csXmlData.RoutModelList(cbBrand.SelectedItem.ToString());
                    foreach (string mom in Modelcomblo)
                    {
                        cbModel.Items.Add(mom);
                    }
                    cbModel.Items.Add(libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_21"));
                }
            }
        }
        /// <summary>
        /// The two column headings above the combos are drawn in white at size 14, while the
        /// diagram labels below use black at size 12.
        /// </summary>
        private void pbRouteModel_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_20"), 14, Color.White, true);
        }
        private void pbRouteBrand_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterStringLines(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_19"), 14, Color.White, true);
        }

        /// <summary>
        /// These handlers label the disabled diagram boxes with language entries from the "default"
        /// section.
        /// </summary>
        private void pbInternet_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("default", "internet"), 12, Color.Black);
        }
        private void pbRoute1_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("default", "route_1"), 12, Color.Black);
        }
        private void pbRoute2_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("default", "route_2"), 12, Color.Black);
        }
        private void pbNas_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("default", "lgnas"), 12, Color.Black);
        }
        private void pbPc_Paint(object sender, PaintEventArgs e)
        {
            libNasUtils.csGraphic.DrawCenterString(sender as PictureBox, e.Graphics, libNasUtils.csXmlData.GetLangXml("default", "pc"), 12, Color.Black);
        }
        #endregion

        /// <summary>
        /// Next stays disabled only while the message_20 placeholder is selected; a real model or
        /// the message_21 entry enables it.
        /// </summary>
        private void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbModel.SelectedItem.ToString() == libNasUtils.csXmlData.GetLangXml("uccheckporttrans", "message_20"))
            {
                this.pControl.btnNext.Enabled = false;
            }
            else
            {
                this.pControl.btnNext.Enabled = true;
            }
        }
    }
}
