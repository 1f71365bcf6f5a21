// Stand-in for the K/3 client's message box library, which can't be had here. Alert shows a
// plain message box with the text.
using System.Windows.Forms;

namespace Kingdee.K3
{
    public class KDMessage
    {
        public static void Alert(string text)
        {
            MessageBox.Show(text, "K/3", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
