using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenbeVik.imgColtrol;
using FenbeVik.msgBox;
using libNasUtils;
using Xunit;

namespace Tests
{
    public class ControlsTests
    {
        private static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The [top, bottom] row ranges that hold drawn pixels.
        /// </summary>
        private static int[][] TextBands(Bitmap bmp)
        {
            var bands = new System.Collections.Generic.List<int[]>();
            for (int y = 0; y < bmp.Height; y++)
            {
                bool ink = Enumerable.Range(0, bmp.Width).Any(x => bmp.GetPixel(x, y).R < 128);
                if (ink && (bands.Count == 0 || bands[bands.Count - 1][1] != y - 1))
                {
                    bands.Add(new int[] { y, y });
                }
                else if (ink)
                {
                    bands[bands.Count - 1][1] = y;
                }
            }
            return bands.ToArray();
        }

        private static int[][] DrawLines(PictureBox pic)
        {
            using (Bitmap bmp = new Bitmap(200, 120))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    csGraphic.DrawCenterStringLines(pic, g, "HHHH@@@HHHH@@@HHHH", 14, Color.Black, false);
                }
                return TextBands(bmp);
            }
        }

        [Fact]
        public void DrawCenterStringLinesDrawsEachPartAsACentredLine()
        {
            int[][] bands;
            using (PictureBox pic = new PictureBox { Size = new Size(200, 120) })
            {
                bands = DrawLines(pic);
            }
            Assert.Equal(3, bands.Length);
            int top = bands[0][0], bottom = 119 - bands[2][1];
            Assert.InRange(Math.Abs(top - bottom), 0, 8);

            // Pages pass "sender as PictureBox" for senders that are not picture boxes: the lines
            // are then centred in what the Graphics can draw on.
            Assert.Equal(bands, DrawLines(null));
        }

        [Fact]
        public void IpTextBoxReadsThreeDotsWhenBlank()
        {
            using (imgIpTextBox box = new imgIpTextBox())
            {
                Assert.Equal("...", box.Text);
                box.Text = "192.168.0.10";
                Assert.Equal("192.168.0.10", box.Text);
                box.Text = "";
                Assert.Equal(3, box.Text.Length);
            }
        }

        [Fact]
        public void PasswordBoxTakesTheMaskedInputOnEnter()
        {
            using (wfPasswordBox form = new wfPasswordBox())
            {
                imgTextBox2 passwordBox = (imgTextBox2)form.Controls.Cast<Control>().First(c => c is imgTextBox2);
                TextBox inner = passwordBox.Controls.OfType<TextBox>().Single();
                Assert.NotEqual('\0', inner.PasswordChar);

                passwordBox.Text = "secret";
                Raise(inner, "OnKeyDown", new KeyEventArgs(Keys.Return));

                Assert.Equal("secret", form.password);
                Assert.Equal(DialogResult.Yes, form.DialogResult);
            }
        }

        [Fact]
        public void CheckBoxClickTogglesBeforeTellingTheOwner()
        {
            using (imgCheckBox box = new imgCheckBox())
            {
                bool seen = false;
                box.onChangeChecked += () => { seen = box.Checked; };
                Raise(box.pbImage, "OnClick", EventArgs.Empty);
                Assert.True(seen);
            }
        }
    }
}
