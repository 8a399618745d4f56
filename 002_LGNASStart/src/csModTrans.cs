using System;
using System.Drawing;
using System.Windows.Forms;

namespace LGNASStart
{
    /// <summary>
    /// Window shape of the prompt.
    /// </summary>
    class csModTrans
    {
        /// <summary>
        /// Makes the pixels of transparencyKey transparent (a colour-keyed layered window on
        /// Windows) and gives the form the client size width x height.
        /// </summary>
        public void Trans_FormW(Form form, Color transparencyKey, int width, int height)
        {
            form.TransparencyKey = transparencyKey;
            form.ClientSize = new Size(width, height);
        }
    }
}
