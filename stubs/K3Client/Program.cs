// Stand-in for a tool program of the K/3 client install, which can't be had here. Its build
// folder stands for the install folder; it opens a window that names the program.
using System;
using System.Windows.Forms;

namespace K3ClientTool
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "K3ClientTool";
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = "K/3 client tool stand-in: " + Application.ExecutablePath;
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
