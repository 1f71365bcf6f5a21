/*
 * Builds a form with two ColorLineTextBox controls, one left at its default LineColor and one with
 * LineColor set to red, so the two border colours can be compared side by side. The form then runs
 * as the application's main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorLineTextBoxExample
{
    /// <summary>
    /// Shows two ColorLineTextBox controls: one with the default LineColor, one with a colour set.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "ColorLineTextBox";
            form.ClientSize = new Size(300, 120);

            ColorLineTextBox.ColorLineTextBox defaultBox = new ColorLineTextBox.ColorLineTextBox();
            // Both boxes use FixedSingle, the same border style the border test sets before it
            // reads the line colour.
            defaultBox.BorderStyle = BorderStyle.FixedSingle;
            defaultBox.Text = "default LineColor";
            defaultBox.Location = new Point(20, 20);
            defaultBox.Width = 260;

            ColorLineTextBox.ColorLineTextBox redBox = new ColorLineTextBox.ColorLineTextBox();
            redBox.BorderStyle = BorderStyle.FixedSingle;
            redBox.LineColor = Color.Red;
            redBox.Text = "LineColor = Red";
            redBox.Location = new Point(20, 70);
            redBox.Width = 260;

            form.Controls.Add(defaultBox);
            form.Controls.Add(redBox);
            Application.Run(form);
        }
    }
}
