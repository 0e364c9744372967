/*
 * A button clipped to a circle, used for the materia slots. selected marks the slot that was
 * clicked last.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Quicksilver
{
    public class RoundButton : Button
    {
        public bool selected;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(0, 0, Width, Height);
            Region = new Region(path);
        }
    }
}
