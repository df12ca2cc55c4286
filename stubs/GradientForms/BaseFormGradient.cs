// Stand-in for the GradientForms library (not served by any package registry): the base form
// of AI's windows, a Form whose background is a linear gradient from Color1 to Color2 at
// ColorAngle degrees. Only the members AI uses.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GradientForms
{
    public class BaseFormGradient : Form
    {
        private Color _color1 = SystemColors.Control;
        private Color _color2 = SystemColors.Control;
        private float _colorAngle;

        public BaseFormGradient()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        [Category("Appearance")]
        public Color Color1
        {
            get { return _color1; }
            set { _color1 = value; Invalidate(); }
        }

        [Category("Appearance")]
        public Color Color2
        {
            get { return _color2; }
            set { _color2 = value; Invalidate(); }
        }

        [Category("Appearance")]
        public float ColorAngle
        {
            get { return _colorAngle; }
            set { _colorAngle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (var brush = new LinearGradientBrush(r, _color1, _color2, _colorAngle))
            {
                e.Graphics.FillRectangle(brush, r);
            }
        }
    }
}
