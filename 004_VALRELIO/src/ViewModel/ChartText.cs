using System;
using System.Drawing;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Structure for convenient handling of the chart text elements, even if those elements aren't actually rendered.
    /// </summary>
    internal struct ChartText
    {
        /// <summary>
        /// The font to measure and format the string with.
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// The acutal text of the string.
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// The number of pixels allocated in the chart string on the left side of the string.
        /// </summary>
        public int LeftMargin { get; set; }

        /// <summary>
        /// The number of pixels allocated in the chart string on the right side of the string.
        /// </summary>
        public int RightMargin { get; set; }

        /// <summary>
        /// The height of the padding above and below each string.
        /// </summary>
        public int HeightPadding { get; set; }

        /// <summary>
        /// The width of the actual chart, used to calculate the effective usable width with the right and left pixel margins.
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// The resulting string size when it's finally measured against the specified size and formatting.
        /// </summary>
        public SizeF Size { get; set; }

        /// <summary>
        /// Initialize the structure setting all the necessary values and calculating the needed layouts.
        /// </summary>
        /// <param name="font">The Font to use with the specified string.</param>
        /// <param name="text">The string to be measured and embedded in the chart.</param>
        /// <param name="leftMargin">The number of pixels to pad in the string on the left.</param>
        /// <param name="rightMargin">The number of pixels to pad in the string on the right.</param>
        /// <param name="heightPadding">The actual base number of pixels of padding around the string.</param>
        /// <param name="chartWidth">The width of the current chart to be used against the paddings to determine the actual usable width.</param>
        public ChartText(Font font, String text, int leftMargin, int rightMargin, int heightPadding, int chartWidth)
            : this()
        {
            // The : this() call lets the auto-properties be assigned, because every field of a
            // struct must be initialized first.
            Font = font;
            Text = text;
            LeftMargin = leftMargin;
            RightMargin = rightMargin;
            HeightPadding = heightPadding;
            // Usable width after margins, e.g. 500 - 20 - 30 = 450; it can be zero or negative
            // when the margins exceed the chart width.
            Width = chartWidth - leftMargin - rightMargin;

            // Create a graphics object taking an int, will create the context of the device. Since I'm not rendering to a device
            // I created a dummy Hwnd and used that to create the graphics. This gets the size the string may actually be rendered as.
            using (var g = Graphics.FromHwnd(IntPtr.Zero))
            {
                // The width limits line wrapping, so long text produces a taller Size rather than
                // a wider one.
                Size = g.MeasureString(Text, Font, Width);
            }
        }
    }
}
