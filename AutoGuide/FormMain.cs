/*
 * Hosts the application's main Chromium browser window, which FormLogin creates hidden and reveals
 * after a successful login. On load it loads the web server root and fills the primary screen's
 * working area. chgUrl then loads a login URL built from the credentials, centres the form and
 * shows it. Closing asks for confirmation unless GB.isPgmExit is already set, and releasing Print
 * Screen clears the clipboard.
 */
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AutoGuide
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Stored from the constructor; FormLogin passes empty strings here and supplies the real
        /// values through chgUrl.
        /// </summary>
        string userId;
        string userPwd;
        string macAddr;
        public ChromiumWebBrowser browser;

        private delegate void ThreadSafetyChgVisible(bool visible);
        public void CSafeChgVisible(bool visible)
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadSafetyChgVisible(CSafeChgVisible), new object[] { visible });
            }
            else
            {
                this.Visible = visible;
            }
        }

        public FormMain(string userId, string userPwd, string macAddr)
        {
            InitializeComponent();
            this.userId = userId;
            this.userPwd = userPwd;
            this.macAddr = macAddr;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            string url = GB.web_server_domain;
            // The browser field must already be assigned before the form is shown, because it is
            // used here without a null check.
            browser.Load(url);
            this.Location = new Point(0, 0);
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        public void chgUrl(string userId, string userPwd, string macAddr)
        {
            string url = GB.web_server_domain + "/login/" + Uri.EscapeDataString(userId) + "/" + Uri.EscapeDataString(userPwd) + "/" + Uri.EscapeDataString(macAddr);
            browser.Load(url);

            // Centres the current size within the working area. Example: a 1500x1000 form in a
            // 1920x1040 area lands at (210,20).
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Visible = true;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GB.isPgmExit)
            {}
            else
            {

                if (MessageBox.Show("오토가이드를 종료 하시겠습니까?", "종료", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    GB.isPgmExit = true;
                    FuncCommon.PgmEnd("LoginCloseBtn");
                }
                else
                {
                    // Cancelling the event keeps the window open when the user answers No.
                    e.Cancel = true;
                }
            }
        }

        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            // Compares the key's enum name; releasing Print Screen empties the clipboard.
            if (e.KeyCode.ToString() == "PrintScreen")
            {
                Clipboard.Clear();
                return;
            }
        }
    }


}
