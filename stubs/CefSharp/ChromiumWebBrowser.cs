// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a control docked Fill, as the real one, that shows the address it was asked to load.
using System.Drawing;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Label
    {
        public ChromiumWebBrowser(string address)
        {
            Dock = DockStyle.Fill;
            TextAlign = ContentAlignment.MiddleCenter;
            BackColor = Color.White;
            Load(address);
        }

        public string Address { get; private set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public JavascriptObjectRepository JavascriptObjectRepository { get; } = new JavascriptObjectRepository();

        public void Load(string url)
        {
            Address = url;
            Text = url;
        }
    }
}
