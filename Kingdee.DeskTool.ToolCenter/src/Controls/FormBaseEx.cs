using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Kingdee.DeskTool.Controls
{
    /// <summary>
    /// Base form of the borderless dialogs.
    /// </summary>
    public class FormBaseEx : Form
    {
        /// <summary>
        /// Called from a MouseDown on the form's top bar: moves the form with the mouse until the
        /// left button is released.
        /// </summary>
        protected void OnMouseDown(Form form)
        {
            Point startCursor = Cursor.Position;
            Point startLocation = form.Location;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Point cursor = Cursor.Position;
                form.Location = new Point(startLocation.X + cursor.X - startCursor.X, startLocation.Y + cursor.Y - startCursor.Y);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
