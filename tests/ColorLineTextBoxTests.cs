/*
 * Checks on screen that ColorLineTextBox draws its border in LineColor. It shows a form with a
 * default box and a red box and lets the form paint. It then copies each box's screen area into a
 * bitmap and compares four border pixels with the expected colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ColorLineTextBoxTests
    {
        [Fact]
        public void ShownBoxHasItsBorderInLineColor()
        {
            using (Form form = new Form())
            {
                ColorLineTextBox.ColorLineTextBox defaultBox = new ColorLineTextBox.ColorLineTextBox();
                defaultBox.BorderStyle = BorderStyle.FixedSingle;
                defaultBox.SetBounds(20, 20, 200, 24);
                ColorLineTextBox.ColorLineTextBox redBox = new ColorLineTextBox.ColorLineTextBox();
                redBox.BorderStyle = BorderStyle.FixedSingle;
                redBox.LineColor = Color.Red;
                redBox.SetBounds(20, 70, 200, 24);
                form.Controls.Add(defaultBox);
                form.Controls.Add(redBox);
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(0, 0);
                form.Show();
                // Twenty rounds of DoEvents and a 20 ms sleep, about 400 ms in all, give the form
                // time to appear and paint before the screen is read.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }

                AssertBorder(defaultBox, Color.FromArgb(0xB1, 0xB5, 0xBA));
                AssertBorder(redBox, Color.Red);
            }
        }

        private static void AssertBorder(Control box, Color expected)
        {
            using (Bitmap shot = new Bitmap(box.Width, box.Height))
            {
                using (Graphics g = Graphics.FromImage(shot))
                {
                    // CopyFromScreen reads what is actually on the display at the box's position,
                    // so the form must be visible and uncovered.
                    g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, box.Size);
                }
                // These are the top-left corner, the top-edge midpoint, the bottom-right corner
                // and the left-edge midpoint; for a box 200 wide and 24 high they are (0,0),
                // (100,0), (199,23) and (0,12).
                Point[] border = { new Point(0, 0), new Point(box.Width / 2, 0), new Point(box.Width - 1, box.Height - 1), new Point(0, box.Height / 2) };
                foreach (Point p in border)
                {
                    Assert.Equal(expected.ToArgb(), shot.GetPixel(p.X, p.Y).ToArgb());
                }
            }
        }
    }
}
