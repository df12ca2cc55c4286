/*
 * Draws a formatted text over an image and saves the result as a PNG file. The string overload
 * only turns its path into a Uri and hands off to the Uri overload. That overload loads the
 * bitmap, works out the text position from the two alignments, draws the image and the text into a
 * DrawingVisual, renders it at the image's pixel size and writes the PNG.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Draws a text onto a base image and saves the result as a PNG file (WPF imaging).
    /// </summary>
    public static class CreateImage
    {
        public static void WriteTextToImage(string baseImagePath, string outputPath, FormattedText text,
            HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            // RelativeOrAbsolute accepts both relative paths and full paths or URIs.
            WriteTextToImage(new Uri(baseImagePath, UriKind.RelativeOrAbsolute), outputPath, text, horizontalAlignment, verticalAlignment);
        }

        /// <summary>
        /// The text is placed in the image as the alignments say (Stretch centres it); the
        /// output folder is created when missing.
        /// </summary>
        public static void WriteTextToImage(Uri baseImageUri, string outputPath, FormattedText text,
            HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment)
        {
            BitmapImage baseImage = new BitmapImage(baseImageUri);
            double width = baseImage.PixelWidth;
            double height = baseImage.PixelHeight;

            // Example: with an image width of 400 and a text width of 100, Left gives 0, Right
            // gives 300, and Center or Stretch gives 150. A text wider than the image gets a
            // negative x and is drawn partly outside it.
            double x = horizontalAlignment == HorizontalAlignment.Left ? 0
                : horizontalAlignment == HorizontalAlignment.Right ? width - text.Width
                : (width - text.Width) / 2;
            double y = verticalAlignment == VerticalAlignment.Top ? 0
                : verticalAlignment == VerticalAlignment.Bottom ? height - text.Height
                : (height - text.Height) / 2;

            var visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                // The image is drawn at its pixel size rather than its DPI-based size, so it
                // exactly fills the 96 DPI target below.
                context.DrawImage(baseImage, new Rect(0, 0, width, height));
                context.DrawText(text, new Point(x, y));
            }

            // At 96 DPI one device-independent unit is one pixel, so the pixel-based coordinates
            // above land where they were computed.
            var bitmap = new RenderTargetBitmap(baseImage.PixelWidth, baseImage.PixelHeight, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(visual);

            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(outputPath));
            // File.Create overwrites any existing file at the output path.
            using (var stream = File.Create(outputPath))
            {
                encoder.Save(stream);
            }
        }
    }
}
