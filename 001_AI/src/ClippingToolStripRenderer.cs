/*
 * Draws status label text with a middle ellipsis when it overflows, so both ends stay visible; all
 * other tool strip items keep the system renderer's text drawing.
 */
using System.Windows.Forms;

namespace AI
{
    class ClippingToolStripRenderer : ToolStripSystemRenderer
    {
        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            ToolStripStatusLabel ssl = e.Item as ToolStripStatusLabel;
            if (ssl != null)
            {
                // The shortening is measured against e.TextRectangle, so it follows the label's
                // current width.
                TextRenderer.DrawText(e.Graphics, ssl.Text, ssl.Font, e.TextRectangle, ssl.ForeColor,
                    TextFormatFlags.PathEllipsis);
            }
            else
            {
                base.OnRenderItemText(e);
            }
        }
    }
}
