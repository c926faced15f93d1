// Stand-in for the outside RJButton control (CustomControls.RJControls), which no registry
// serves: a flat button drawn with the colours, border and rounded corners its callers set.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControls.RJControls
{
    public class RJButton : Button
    {
        private int borderSize;
        private int borderRadius;
        private Color borderColor = Color.PaleVioletRed;

        public RJButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        public int BorderSize
        {
            get { return borderSize; }
            set { borderSize = value; Invalidate(); }
        }

        public int BorderRadius
        {
            get { return borderRadius; }
            set { borderRadius = value; UpdateRegion(); }
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            UpdateRegion();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderSize > 0)
            {
                using (Pen pen = new Pen(borderColor, borderSize))
                {
                    e.Graphics.DrawRectangle(pen, borderSize / 2f, borderSize / 2f, Width - borderSize, Height - borderSize);
                }
            }
        }

        // Cuts the corners off with a rounded path, so the radius shows on any back colour.
        private void UpdateRegion()
        {
            int d = System.Math.Min(borderRadius * 2, System.Math.Min(Width, Height));
            if (d < 2)
            {
                Region = null;
                return;
            }
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(Width - d, 0, d, d, 270, 90);
            path.AddArc(Width - d, Height - d, d, d, 0, 90);
            path.AddArc(0, Height - d, d, d, 90, 90);
            path.CloseFigure();
            Region = new Region(path);
        }
    }
}
