using System.Drawing;
using System.Windows.Forms;

namespace AI.Properties
{
    /// <summary>
    /// The program's images: the unchecked and checked boxes of the comparison group trees
    /// (16 x 16), drawn as the system draws a check box.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Checked
        {
            get { return CheckBox(ButtonState.Checked); }
        }

        internal static Bitmap UnChecked
        {
            get { return CheckBox(ButtonState.Normal); }
        }

        private static Bitmap CheckBox(ButtonState state)
        {
            var bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                ControlPaint.DrawCheckBox(g, new Rectangle(1, 1, 14, 14), state | ButtonState.Flat);
            }
            return bitmap;
        }
    }
}
