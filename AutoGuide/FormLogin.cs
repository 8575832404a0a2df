/*
 * Runs the borderless login window and, on load, builds the hidden main window whose embedded
 * browser later carries the signed-in session. Load creates GB.formMain with a Chromium browser,
 * shows and then hides it, exits the application when another AutoGuide process exists, and
 * restores a remembered ID from user settings. The login button validates input, saves the ID
 * preference when it changed, posts the credentials to the API and, on "ok", hands them to
 * FormMain.chgUrl and hides itself. Panel mouse handlers drag the form, and the recovery buttons
 * open FormFindIdPwd as a modal popup.
 */
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using AutoGuide.inc;

namespace AutoGuide
{
    public partial class FormLogin : Form
    {

        /// <summary>
        /// Remembered-ID flag as loaded from settings; the login click compares it with the
        /// checkbox to decide whether settings must be rewritten.
        /// </summary>
        private bool is_save_id = false;

        /// <summary>
        /// Ends in a slash so relative page paths such as "about" can be appended directly.
        /// </summary>
        private string frontendDomain = GB.web_server_domain + "/";

        /// <summary>
        /// Endpoint paths such as "worker/chkUser" are appended to this root directly, with no
        /// separator added here.
        /// </summary>
        private string apiDomain = GB.api_server_domain_root;


        /*************************************************************
         * 초기 폼 로드
         *************************************************************/
        public FormLogin()
        { 
            InitializeComponent(); 
        }



        /*************************************************************
         * 폼 로드 시 
         *************************************************************/
        private void FormLogin_Load(object sender, EventArgs e)
        {


            //브라우져 설정
            GB.formMain = new FormMain("","","");
            string url = frontendDomain+"about";
            GB.formMain.Size = new Size(1500, 1000);
            // This off-screen position is overridden when Show raises FormMain_Load, which moves
            // the form to 0,0 and sizes it to the working area; the Visible = false that follows
            // is what keeps it out of sight.
            GB.formMain.Location = new Point(10000, 10000);
            ChromiumWebBrowser browser = new ChromiumWebBrowser(url);
            browser.MenuHandler = new CustomMenuHandler();
            browser.DownloadHandler = new inc.DownloadHandler();
            // Exposes a BrowserHandler instance to page scripts under the name "boundAsync".
            browser.JavascriptObjectRepository.Register("boundAsync", new BrowserHandler());
            GB.formMain.browser = browser;
            GB.formMain.Controls.Add(browser);
            // Show comes before hiding so the main form's Load handler runs now; the form stays
            // hidden until chgUrl makes it visible.
            GB.formMain.Show();
            GB.formMain.Visible = false;
            

            //프로그램 실행여부 체크
            Process[] ProcessList = Process.GetProcessesByName("AutoGuide");
            // GetProcessesByName also counts this process, so more than one entry means another
            // copy is running; Application.Exit returns to this handler, so the remaining lines
            // still run.
            if (ProcessList.GetLength(0) > 1)
            {
                MessageBox.Show("이미 실행중입니다.");
                Application.Exit();
            }

            //타이틀
            this.Text = "AutoGuide";

            //아이디, 비번
            bool isIdSave = Properties.Settings.Default.isIdSave;
            // When the flag is off, the ID field, the checkbox and GB.USER_ID are left untouched.
            if (isIdSave)
            {
                string userId = Properties.Settings.Default.savedId;
                GB.USER_ID = userId;
                is_save_id = isIdSave;
                textUserId.Text = userId;
                chkIdSave.Checked = is_save_id;
            } 

            //맨위에 띄움
            TopMost = true;

        }



        /***************************************************************
         * 마우스 다운
         ***************************************************************/
        private bool dragging = false;
        /// <summary>
        /// Cursor and form positions captured at mouse-down; the move handler shifts the form by
        /// how far the cursor has travelled from the first point.
        /// </summary>
        private Point dragCursorPoint;
        private Point dragFormPoint;
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = Cursor.Position;
            dragFormPoint = this.Location;
            this.Cursor = Cursors.SizeAll;
        }



        /***************************************************************
         * 마우스 무브
         ***************************************************************/
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Example: pressed at (500,300) with the form at (100,50); the cursor now at
                // (530,280) gives dif (30,-20), so the form moves to (130,30).
                Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
                this.Location = Point.Add(dragFormPoint, new Size(dif));
            }
        }



        /***************************************************************
         * 마우스 업
         ***************************************************************/
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Default;
            dragging = false;
        }
        
        

        /***************************************************************
         * 로그인 버튼 클릭 시 
         ***************************************************************/
        private void btnLogin_Click(object sender, EventArgs e)
        {

            //입력항목 체크
            if (textUserId.Text == "") { MessageBox.Show("아이디를 입력해주세요."); textUserId.Focus(); return; }
            // Both fields must be non-empty and at least 6 characters; each failing check shows a
            // message, focuses that field and returns before any setting is saved or request is
            // sent.
            if (textUserId.Text.Length < 6) { MessageBox.Show("아이디를 6자리 이상 입력해주세요."); textUserId.Focus(); return; }
            if (textUserPwd.Text == "") { MessageBox.Show("비밀번호를 입력해주세요."); textUserPwd.Focus(); return; }
            if (textUserPwd.Text.Length < 6) { MessageBox.Show("비밀번호를 6자리 이상 입력해주세요."); textUserPwd.Focus(); return; }


            //아이디 저장 설정
            bool isIdSave = false;
            // Settings are rewritten only when the checkbox differs from the loaded flag, or when
            // an ID is remembered and the typed ID differs from it. Example: saved "abcdef", box
            // still checked, user types "ghijkl", so the new ID is saved; with nothing remembered
            // and the box unchanged, nothing is written.
            if (is_save_id != chkIdSave.Checked)
            {
                isIdSave = true;
            }
            else if (GB.USER_ID != "" && textUserId.Text != GB.USER_ID)
            {
                isIdSave = true;
            }
            if (isIdSave)
            {
                // Both values are written together, so unchecking the box also stores the current
                // ID text while the flag turns off.
                Properties.Settings.Default.isIdSave = chkIdSave.Checked;
                Properties.Settings.Default.savedId = textUserId.Text;
                Properties.Settings.Default.Save();
            }

            //데이터 조합
            string macAddr = "asdf";
            
            //웹브라우져 존재여부 체크
            if (!isChromeInstalled()) { return; }
                        


            //사용자 체크
            using (WebClient wc = new WebClient())
            {
                string url = apiDomain + "worker/chkUser";
                // The body is form-encoded and carries the escaped ID, password and machine value.
                // Double quotes are stripped from the reply, so a JSON string reply of "ok"
                // compares equal to ok.
                wc.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                StringBuilder buf = new StringBuilder();
                buf.Append(url);
                buf.AppendFormat("&userId={0}", Uri.EscapeDataString(textUserId.Text));
                buf.AppendFormat("&userPwd={0}", Uri.EscapeDataString(textUserPwd.Text));
                buf.AppendFormat("&macAddr={0}", Uri.EscapeDataString(macAddr));
                string rtn;
                // A WebException shows its message and ends the click with neither form changed.
                try { rtn = wc.UploadString(url, "POST", buf.ToString()).Replace("\"", ""); }
                catch (WebException oops) { MessageBox.Show(oops.Message); return; }
                if (rtn == "ok")
                {
                    // The hidden main form loads its login URL and becomes visible; this form then
                    // hides and stores itself in GB.formLogin.
                    GB.formMain.chgUrl(textUserId.Text, textUserPwd.Text, macAddr);
                    this.Visible = false;
                    GB.formLogin = this;
                }
                else if (rtn == "err_id_none")
                {
                    MessageBox.Show("회원가입후 사용해주세요.");
                }
                else if (rtn == "err_pwd_incorrect")
                {
                    MessageBox.Show("정보가 일치하지 않습니다.");
                }
                else if (rtn == "err_UseExpired")
                {
                    MessageBox.Show("사용기간이 만료되었습니다.");
                }
                else if (rtn == "err_mac_is_not_same")
                {
                    MessageBox.Show("PC인증이 허가 되었지만, 인증받지 않은 PC에서 로그인을 시도하였습니다.");
                }//아직 결제하지 않은 사용자
                else if (rtn == "err_isAvail_n" || rtn == "err_afterJoin")
                {
                    MessageBox.Show("결제후 사용해주세요.");
                }
                else if (rtn == "err_isPcCert_not_requested")
                {
                    MessageBox.Show("PC인증 신청후 사용해주세요.");
                }
                else if (rtn == "err_isPcCert_not_accepted")
                {
                    MessageBox.Show("PC인증이 완료될때까지 잠시만 기다려주세요.");
                }
                else if (rtn == "err_mac_is_same")
                {
                    MessageBox.Show("이미 신청하였습니다.");
                } 
                else
                {
                    // Any reply not matched above is shown to the user exactly as received.
                    MessageBox.Show(rtn);
                }
            }
        }
    

        /******************************************************************
         * 스레드 안전 처리 - 표시 여부, 비밀번호 변경
         ******************************************************************/
        private delegate void ThreadSafetyChgVisible(bool visible);
        /// <summary>
        /// Marshals the visibility change onto the UI thread: a call from another thread re-enters
        /// this method through Invoke, which blocks until the UI thread has run the else branch.
        /// </summary>
        public void CSafeChgVisible(bool visible)
        {

            if (InvokeRequired)
            {
                Invoke(new ThreadSafetyChgVisible(CSafeChgVisible), new object[] { visible});
            }
            else
            {
                this.Visible = visible;
            }

        }
        private delegate void ThreadSafetyChgPwd(string strPwd);
        /// <summary>
        /// Same pattern, for replacing the password field text from a non-UI thread.
        /// </summary>
        public void CSafeChgPwd(string strPwd)
        {

            if (InvokeRequired)
            {
                Invoke(new ThreadSafetyChgPwd(CSafeChgPwd), new object[] { strPwd  });
            }
            else
            {
                textUserPwd.Text = strPwd;
            }

        }
        



        /******************************************************************
        * 로그인 성공한 경우, 사용자 정보에 따른 폼 내용 조정
        ******************************************************************/
        private void funcLogin_SetFormCheckField(bool is_auto_start, bool is_auto_login, bool is_save_id, bool isClearPwd)
        {
            
            chkIdSave.Checked = is_auto_login;
            if (isClearPwd)
            {
                textUserPwd.Text = "";
            }

        }
        



        /*************************************************************
         * 최소화 버튼 누를 시
         *************************************************************/
        private void picLoginMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }



        /*************************************************************
         * 종료 버튼 누를 시
         *************************************************************/
        private void picLoginClose_Click(object sender, EventArgs e)
        {
            // The exit flag is set before PgmEnd, so if the main form closes during shutdown its
            // closing handler skips the confirmation prompt.
            GB.isPgmExit = true;
            FuncCommon.PgmEnd("LoginCloseBtn");
        }



        /*************************************************************
         * 아이디 찾기 클릭 시
         *************************************************************/
        private void btnFindId_Click(object sender, EventArgs e)
        {
            //웹브라우져 존재여부 체크
            if (!isChromeInstalled()) { return; }

            // The using block disposes the popup, together with its browser control, after the
            // modal dialog closes.
            using (FormFindIdPwd popup = new FormFindIdPwd("id"))
            {
                popup.ShowDialog(this);
            }
        }
        
        /*************************************************************
         * 비번 찾기 클릭 시
         *************************************************************/
        private void btnFindPwd_Click(object sender, EventArgs e)
        {

            //웹브라우져 존재여부 체크
            if (!isChromeInstalled()){return;}

            using (FormFindIdPwd popup = new FormFindIdPwd("pwd"))
            {
                popup.ShowDialog(this);
            }
        }




        /*************************************************************
         * PC인증신청
         *************************************************************/
        private void btnPcCert_Click(object sender, EventArgs e)
        {

            //입력항목 체크
            if (textUserId.Text == "") { MessageBox.Show("아이디를 입력해주세요."); textUserId.Focus(); return; }
            // Same input rules as login, followed by a Yes/No confirmation; answering No returns
            // before the MAC lookup or any request.
            if (textUserId.Text.Length < 6) { MessageBox.Show("아이디를 6자리 이상 입력해주세요."); textUserId.Focus(); return; }
            if (textUserPwd.Text == "") { MessageBox.Show("비밀번호를 입력해주세요."); textUserPwd.Focus(); return; }
            if (textUserPwd.Text.Length < 6) { MessageBox.Show("비밀번호를 6자리 이상 입력해주세요."); textUserPwd.Focus(); return; }

            //최종확인
            if (MessageBox.Show("입력하신 정보로 PC인증 요청을 하시겠습니까?", "인증 요청", MessageBoxButtons.YesNo) == DialogResult.No) { return; }


            //처리
            string macAddr = getMacAddr();
            using (WebClient wc = new WebClient())
            {
                // ID, password and MAC travel as escaped path segments of a GET request; replies
                // other than the four listed below produce no message.
                string url = apiDomain + "worker/pcCert/" + Uri.EscapeDataString(textUserId.Text) + "/" + Uri.EscapeDataString(textUserPwd.Text) + "/" + Uri.EscapeDataString(macAddr);
                string rtn;
                try { rtn = wc.DownloadString(url).Replace("\"", ""); }
                catch (WebException oops) { MessageBox.Show(oops.Message); return; }
                if (rtn == "ok")
                {
                    MessageBox.Show("PC인증을 신청 하였습니다.");
                }
                else if (rtn == "err_id_none")
                {
                    MessageBox.Show("정보가 일치하지 않습니다.");
                } 
                else if (rtn == "err_mac_is_same")
                {
                    MessageBox.Show("해당 PC로 인증 신청하였습니다.");
                }
                else if (rtn == "err_mac_is_in_already")
                {
                    MessageBox.Show("이미 다른 PC로 인증 신청하였습니다.");
                }
            }


        }



        /*************************************************************
         * MAC 어드레스 확인
         *************************************************************/
        private string getMacAddr()
        {
            // Joins the MAC of every IP-enabled adapter that WMI returns, turning the colons
            // inside each MAC into dashes and putting a colon between adapters. Example:
            // 00:11:22:33:44:55 and 66:77:88:99:AA:BB give 00-11-22-33-44-55:66-77-88-99-AA-BB.
            // With no adapters the result is empty.
            string macAddr = "";

            //관리자니?
            bool is_admin = false;
          if(textUserId.Text == "test1"){ is_admin = true; }

            if (is_admin == false)
                {
                //IP가 할당된 랜카드의 목록 취득
                using (ManagementObjectSearcher objMOS = new ManagementObjectSearcher("select * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled='TRUE'"))
                using (ManagementObjectCollection objMOC = objMOS.Get())
                try
                {
                    foreach (ManagementObject objMO in objMOC)
                    {
                        string strDlmt = macAddr == "" ? "" : ":";
                        macAddr += strDlmt + objMO["MACAddress"].ToString().Replace(":", "-");
                    }
                }
                catch (Exception oops)
                {
                    // A failure part-way through keeps the MACs already appended, and they are
                    // still returned after the message.
                    MessageBox.Show(oops.Message);
                }
            }
            return macAddr;
        }



        /*************************************************************
         * 크롬 체크
         *************************************************************/
        private bool isChromeInstalled()
        {
            // Returns true unconditionally, so the callers' checks never stop the login or
            // recovery flows.
            return true;
        }


        
        /*************************************************************
         * 엔터키 - 아이디
         *************************************************************/
        private void textUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key char 13 is carriage return, so pressing Enter in the ID field takes the same
            // path as clicking the login button.
            if (e.KeyChar == 13)
            {
                btnLogin.PerformClick();
            }
        }



        /*************************************************************
         * 엔터키 - 비밀번호
         *************************************************************/
        private void textUserPwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password field also submits through the login button's click handler.
            if (e.KeyChar == 13)
            {
                btnLogin.PerformClick();
            }
        }
    }



}
