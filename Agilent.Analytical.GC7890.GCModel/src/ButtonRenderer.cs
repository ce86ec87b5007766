/*
 * Paints checked toolstrip buttons that carry the alarm tab color with that color and a blue
 * outline; other items use the standard professional rendering.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.GCModel
{
    internal class ButtonRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var button = e.Item as ToolStripButton;

            // Items that are not a ToolStripButton fail the cast and fall through to the base
            // renderer.
            if (button != null &&
                button.Checked &&
                button.BackColor == MethodEditor.AlarmColorTab)
            {
                var bounds = new Rectangle(Point.Empty, e.Item.Size);
                var brush = new SolidBrush(MethodEditor.AlarmColorTab);
                e.Graphics.FillRectangle(brush, bounds);
                brush.Dispose();

                //shrink the bounds a little
                bounds.Height -= 1;
                bounds.Width -= 1;
                // A one-pixel pen covers Width+1 by Height+1 pixels, so shrinking keeps the
                // outline inside the item.
                e.Graphics.DrawRectangle(Pens.Blue, bounds);
                return;
            }
            
            base.OnRenderButtonBackground(e);
        }
    }
}
