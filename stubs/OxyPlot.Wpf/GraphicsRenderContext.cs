// Part of the OxyPlot.Wpf stand-in: an OxyPlot render context over System.Drawing, which draws a
// PlotModel into a bitmap (PlotView shows it and saves it as PNG).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace OxyPlot.Wpf
{
    public class GraphicsRenderContext : RenderContextBase
    {
        private readonly Graphics _g;

        public GraphicsRenderContext(Graphics g)
        {
            _g = g;
            RendersToScreen = false;
        }

        /// <summary>
        /// Draws the model at the given size on the background colour and writes it as PNG.
        /// </summary>
        public static void ExportPng(PlotModel model, Stream stream, int width, int height, OxyColor background)
        {
            using (var bitmap = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.Clear(ToColor(background.IsVisible() ? background : OxyColors.White));
                    if (model != null)
                    {
                        ((IPlotModel)model).Update(true);
                        ((IPlotModel)model).Render(new GraphicsRenderContext(g), width, height);
                    }
                }
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0)
            {
                return;
            }
            using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
            {
                _g.DrawLines(pen, ToPoints(points));
            }
        }

        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2)
            {
                return;
            }
            PointF[] pts = ToPoints(points);
            if (fill.IsVisible())
            {
                using (var brush = new SolidBrush(ToColor(fill)))
                {
                    _g.FillPolygon(brush, pts);
                }
            }
            if (stroke.IsVisible() && thickness > 0)
            {
                using (var pen = CreatePen(stroke, thickness, dashArray, lineJoin))
                {
                    _g.DrawPolygon(pen, pts);
                }
            }
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotate, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible())
            {
                return;
            }
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            using (var brush = new SolidBrush(ToColor(fill)))
            {
                SizeF size = _g.MeasureString(text, font);
                if (maxSize.HasValue)
                {
                    size = new SizeF((float)Math.Min(size.Width, maxSize.Value.Width), (float)Math.Min(size.Height, maxSize.Value.Height));
                }
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                GraphicsState state = _g.Save();
                _g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotate) > double.Epsilon)
                {
                    _g.RotateTransform((float)rotate);
                }
                _g.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width + 1, size.Height + 1));
                _g.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text))
            {
                return OxySize.Empty;
            }
            using (var font = CreateFont(fontFamily, fontSize, fontWeight))
            {
                SizeF size = _g.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override bool SetClip(OxyRect rect)
        {
            _g.SetClip(new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height));
            return true;
        }

        public override void ResetClip()
        {
            _g.ResetClip();
        }

        private static Font CreateFont(string fontFamily, double fontSize, double fontWeight)
        {
            FontStyle style = fontWeight >= FontWeights.Bold ? FontStyle.Bold : FontStyle.Regular;
            return new Font(string.IsNullOrEmpty(fontFamily) ? "Arial" : fontFamily, (float)Math.Max(fontSize, 1), style, GraphicsUnit.Pixel);
        }

        private static Pen CreatePen(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            var pen = new Pen(ToColor(stroke), (float)thickness);
            if (dashArray != null && dashArray.Length > 0)
            {
                pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            }
            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                         : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel
                         : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        private static PointF[] ToPoints(IList<ScreenPoint> points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private static Color ToColor(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }
    }
}
