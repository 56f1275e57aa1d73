using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Blaze
{
    public static class ControlImage
    {
        /// <summary>
        /// Draws C and, one by one, each visible control inside it at its place: Mono's
        /// Control.DrawToBitmap draws the control alone, without the controls it holds.
        /// </summary>
        public static Bitmap Draw(Control C)
        {
            Bitmap B = new Bitmap(C.Width, C.Height);
            C.DrawToBitmap(B, new Rectangle(0, 0, C.Width, C.Height));
            using (Graphics G = Graphics.FromImage(B))
            {
                // The last control in the collection lies at the bottom, so it is drawn first.
                foreach (Control Child in C.Controls.Cast<Control>().Reverse().Where(c => c.Visible && c.Width > 0 && c.Height > 0))
                {
                    using (Bitmap ChildImage = Draw(Child))
                    {
                        G.DrawImage(ChildImage, Child.Left, Child.Top, Child.Width, Child.Height);
                    }
                }
            }
            return B;
        }
    }
}
