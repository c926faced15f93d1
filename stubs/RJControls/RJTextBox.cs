// Stand-in for the outside RJTextBox control (CustomControls.RJControls), which no registry
// serves: a TextBox inside a UserControl that draws its own border, full or underlined.
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls.RJControls
{
    public class RJTextBox : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private Color borderColor = Color.MediumSlateBlue;
        private Color borderFocusColor = Color.HotPink;
        private int borderSize = 2;
        private bool underlinedStyle;

        public RJTextBox()
        {
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.GotFocus += (s, e) => Invalidate();
            textBox.LostFocus += (s, e) => Invalidate();
            Controls.Add(textBox);
            Padding = new Padding(7);
        }

        public string Texts
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        public bool Multiline
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; }
        }

        public bool PasswordChar
        {
            get { return textBox.PasswordChar != '\0'; }
            set { SetPasswdType(value); }
        }

        public bool UnderlinedStyle
        {
            get { return underlinedStyle; }
            set { underlinedStyle = value; Invalidate(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color BorderFocusColor
        {
            get { return borderFocusColor; }
            set { borderFocusColor = value; Invalidate(); }
        }

        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; textBox.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; textBox.ForeColor = value; }
        }

        /// <summary>Hides the typed characters when true.</summary>
        public void SetPasswdType(bool hide)
        {
            textBox.PasswordChar = hide ? '*' : '\0';
        }

        public void SetMaxLength(int length)
        {
            textBox.MaxLength = length;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(textBox.Focused ? borderFocusColor : borderColor, borderSize))
            {
                float half = borderSize / 2f;
                if (underlinedStyle)
                {
                    e.Graphics.DrawLine(pen, 0, Height - half, Width, Height - half);
                }
                else
                {
                    e.Graphics.DrawRectangle(pen, half, half, Width - borderSize, Height - borderSize);
                }
            }
        }
    }
}
