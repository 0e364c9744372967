/*
 * A control with a transparent background that draws its Image scaled into its bounds: the link
 * icon between two linked materia slots.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quicksilver
{
    public class TransparentControl : Control
    {
        public Image Image { get; set; }

        public TransparentControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, ClientRectangle);
            }
        }
    }
}
