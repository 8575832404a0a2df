/*
 * Shows a fixed-size tool window that hosts an embedded Chromium browser pointed at the web
 * server's ID or password recovery page. The kind given to the constructor picks the page and the
 * window height when the form loads. Any value other than "id" or "pwd" leaves the URL empty and
 * the size unchanged.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using AutoGuide.inc;

namespace AutoGuide
{
    public partial class FormFindIdPwd : Form
    {

        /// <summary>
        /// Read only in the Load handler, where "id" and "pwd" each select a page path and a height
        /// (400 or 510).
        /// </summary>
        private string kind = "";

        /*************************************************************
         * 초기 폼 로드
         *************************************************************/
        public FormFindIdPwd(string kind)
        {
            this.kind = kind;
            InitializeComponent();
        }



        /*************************************************************
         * 폼 로드 시 
         *************************************************************/
        private void FormFindIdPwd_Load(object sender, EventArgs e)
        {         
            //로드 URL 할당
            string url = "";
            if (kind == "id")
            {
                url = GB.web_server_domain + "/worker/FindIdPwd/id";
                this.Size = new Size(500, 400);
            }
            else if (kind == "pwd")
            {
                url = GB.web_server_domain + "/worker/FindIdPwd/pwd";
                this.Size = new Size(500, 510);
            }

            //화면 표출
            ChromiumWebBrowser browser = new ChromiumWebBrowser(url);
            browser.MenuHandler = new CustomMenuHandler();
            this.Controls.Add(browser);
        }

    }

}
