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
            RectangleF area = e.MarginBounds;
            using (var format = new StringFormat(StringFormatFlags.LineLimit))
            using (var brush = new SolidBrush(ForeColor))
            {
                int fitted, lines;
                e.Graphics.MeasureString(text, Font, area.Size, format, out fitted, out lines);
                if (fitted <= 0)
                    fitted = 1; // a page always takes at least one character, so printing ends
                e.Graphics.DrawString(text.Substring(0, fitted), Font, brush, area, format);
                return charFrom + fitted;
            }
        }
    }
}
