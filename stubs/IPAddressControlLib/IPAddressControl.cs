// Stand-in for the third-party IP address box (IPAddressControlLib.IPAddressControl), which no registry serves.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// Stand-in for the third-party IP address box the wizard's imgIpTextBox and imgTextBox3 wrap,
    /// written from those callers: four numeric fields (0-255) separated by dots. Text reads
    /// "a.b.c.d", so a blank box reads "..."; setting Text splits it on the dots.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] fields = new TextBox[4];
        private readonly int[] dotX = new int[3];
        private bool allowInternalTab;
        private bool autoHeight;
        private bool readOnly;

        public IPAddressControl()
        {
            this.SuspendLayout();
            for (int i = 0; i < 4; i++)
            {
                TextBox field = new TextBox();
                field.BorderStyle = BorderStyle.None;
                field.MaxLength = 3;
                field.TextAlign = HorizontalAlignment.Center;
                field.TabStop = i == 0;
                field.Tag = i;
                field.KeyPress += Field_KeyPress;
                field.KeyDown += Field_KeyDown;
                field.TextChanged += Field_TextChanged;
                this.fields[i] = field;
                this.Controls.Add(field);
            }
            this.BackColor = SystemColors.Window;
            this.Size = new Size(120, 20);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// True lets Tab move between the four fields; false makes Tab leave the control.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return this.allowInternalTab; }
            set
            {
                this.allowInternalTab = value;
                for (int i = 1; i < 4; i++)
                {
                    this.fields[i].TabStop = value;
                }
            }
        }

        /// <summary>
        /// True keeps the height at the height of one field in the current font.
        /// </summary>
        public bool AutoHeight
        {
            get { return this.autoHeight; }
            set
            {
                this.autoHeight = value;
                this.FitHeight();
            }
        }

        public bool ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                this.readOnly = value;
                foreach (TextBox field in this.fields)
                {
                    field.ReadOnly = value;
                }
            }
        }

        public override string Text
        {
            get
            {
                return string.Format("{0}.{1}.{2}.{3}", this.fields[0].Text, this.fields[1].Text, this.fields[2].Text, this.fields[3].Text);
            }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                {
                    this.fields[i].Text = i < parts.Length ? parts[i].Trim() : "";
                }
            }
        }

        // The owners watch GotFocus/LostFocus of this control, while the focus is really in one of
        // the fields: entering and leaving the control as a whole are reported as those.
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.OnGotFocus(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.OnLostFocus(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox field in this.fields)
            {
                field.BackColor = this.BackColor;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.FitHeight();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Size inner = this.ClientSize;
            int dotWidth = TextRenderer.MeasureText(".", this.Font).Width;
            int fieldWidth = Math.Max(1, (inner.Width - 3 * dotWidth) / 4);
            int fieldHeight = this.fields[0].PreferredHeight;
            int top = Math.Max(0, (inner.Height - fieldHeight) / 2);
            int x = 0;
            for (int i = 0; i < 4; i++)
            {
                this.fields[i].SetBounds(x, top, fieldWidth, fieldHeight);
                x += fieldWidth;
                if (i < 3)
                {
                    this.dotX[i] = x;
                    x += dotWidth;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// The dots are drawn in the gaps between the fields.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            foreach (int x in this.dotX)
            {
                TextRenderer.DrawText(e.Graphics, ".", this.Font, new Point(x, this.fields[0].Top), color);
            }
        }

        private void FitHeight()
        {
            if (this.autoHeight)
            {
                this.Height = this.fields[0].PreferredHeight + (this.Height - this.ClientSize.Height);
            }
        }

        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = (int)field.Tag;
            if (e.KeyChar == '.')
            {
                // A dot moves on to the next field once this one holds a number.
                e.Handled = true;
                if (index < 3 && field.Text.Length > 0)
                {
                    this.SelectField(index + 1);
                }
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = (int)field.Tag;
            // Backspace at the start of a field goes back to the previous one.
            if (e.KeyCode == Keys.Back && index > 0 && field.SelectionStart == 0 && field.SelectionLength == 0)
            {
                this.SelectField(index - 1);
                this.fields[index - 1].SelectionStart = this.fields[index - 1].Text.Length;
                e.SuppressKeyPress = true;
            }
        }

        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox field = (TextBox)sender;
            int index = (int)field.Tag;
            int value;
            if (int.TryParse(field.Text, out value) && value > 255)
            {
                field.Text = "255";
                return;
            }
            // Three digits typed into a field move the caret to the next one.
            if (field.Focused && field.Text.Length == 3 && index < 3)
            {
                this.SelectField(index + 1);
            }
            this.OnTextChanged(EventArgs.Empty);
        }

        private void SelectField(int index)
        {
            this.fields[index].Focus();
            this.fields[index].SelectAll();
        }
    }
}
