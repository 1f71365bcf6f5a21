using System.Drawing;
using System.Windows.Forms;

namespace Kingdee.DeskTool.Detector.Common
{
    public class BorderDrawing
    {
        /// <summary>
        /// Draws the control's border in one colour and style, with a width for each side; a
        /// width of 0 leaves that side out.
        /// </summary>
        public static void setBorder(PaintEventArgs e, Control control, Color color, ButtonBorderStyle style, int left, int top, int right, int bottom)
        {
            ControlPaint.DrawBorder(e.Graphics, control.ClientRectangle,
                color, left, style,
                color, top, style,
                color, right, style,
                color, bottom, style);
        }
    }
}
