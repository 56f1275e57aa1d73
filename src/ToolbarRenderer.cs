/*
 * Draws a toolbar with no background and no border. Each button gets a fill and a thin outline
 * only while it is selected: a vertical gradient on hover and a flat colour while pressed.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Blaze
{
    class ToolbarRenderer : ToolStripProfessionalRenderer
    {
        Color StartHoverGradient = Color.FromArgb(255, 251, 239);
        Color EndHoverGradient = Color.FromArgb(255, 236, 181);

        /// <summary>
        /// Returning without drawing anything leaves the strip's background unpainted, and the
        /// border override does the same.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            return;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            return;
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);

            // Unselected items get no background or outline at all.
            if (e.Item.Selected)
            {
                if (e.Item.Pressed)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 232, 166)))
                    {
                        g.FillRectangle(brush, bounds);
                    }

                }
                else
                {
                    // The 90-degree angle runs the gradient from top to bottom, from the pale
                    // start colour to the deeper end colour.
                    using (LinearGradientBrush brush = new LinearGradientBrush(bounds, StartHoverGradient, EndHoverGradient, 90))
                    {
                        g.FillRectangle(brush, bounds);
                    }
                }
                using (Pen pen = new Pen(Color.FromArgb(229, 195, 101)))
                {
                    // A rectangle's outline takes one pixel more than its size, so it is drawn one
                    // pixel smaller to keep the right and bottom edges inside the item.
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
                }
            }
        }
    }
}
