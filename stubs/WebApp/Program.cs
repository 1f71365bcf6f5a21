// Stand-in for KdSerDeskTop.WebApp.exe, the desktop program's web window, which can't be had
// here. It takes the tool's title, width, height and address, and opens a window of that size,
// titled with the title, that shows the address. It loads no page.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KdSerDeskTop.WebApp
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            form.Text = args[0];
            form.Size = new Size(int.Parse(args[1]), int.Parse(args[2]));
            Label address = new Label();
            address.Dock = DockStyle.Fill;
            address.TextAlign = ContentAlignment.MiddleCenter;
            address.Text = args[3];
            form.Controls.Add(address);
            Application.Run(form);
        }
    }
}
