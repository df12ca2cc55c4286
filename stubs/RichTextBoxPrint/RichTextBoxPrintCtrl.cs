// Stand-in for the RichTextBoxPrintCtrl control (not served by any package registry).
// A RichTextBox that prints a range of its text. The original asks the native control
// (EM_FORMATRANGE) to lay out the page; that message does not exist on Mono, so the range is
// drawn here with managed drawing, in the box's font and colour, word-wrapped to the margins.
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RichTextBoxPrintCtrl
{
    public class RichTextBoxPrintCtrl : RichTextBox
    {
        /// <summary>
        /// Draws the text from charFrom up to charTo inside the page's margins and returns the
        /// index of the first character that did not fit (charTo when all of it did).
        /// </summary>
        public int Print(int charFrom, int charTo, PrintPageEventArgs e)
        {
            charTo = System.Math.Min(charTo, TextLength);
            if (charFrom >= charTo)
                return charTo;

            string text = Text.Substring(charFrom, charTo - charFrom);
            Rectangle area = e.MarginBounds;
            // The page is laid out on a bitmap (1/100 inch a unit, drawn at twice that) and the
            // bitmap put on the page: on a printer's Graphics libgdiplus draws text wider than it
            // measures it, so lines laid out there run past the margin.
            using (var page = new Bitmap(area.Width * 2, area.Height * 2))
            {
                page.SetResolution(100, 100);
                int fitted, lines;
                using (Graphics g = Graphics.FromImage(page))
                using (var format = new StringFormat(StringFormatFlags.LineLimit))
                using (var brush = new SolidBrush(ForeColor))
                {
                    g.ScaleTransform(2, 2);
                    var layout = new RectangleF(0, 0, area.Width, area.Height);
                    g.MeasureString(text, Font, layout.Size, format, out fitted, out lines);
                    if (fitted <= 0)
                        fitted = 1; // a page always takes at least one character, so printing ends
                    g.DrawString(text.Substring(0, fitted), Font, brush, layout, format);
                }
                e.Graphics.DrawImage(page, area);
                return charFrom + fitted;
            }
        }
    }
}
