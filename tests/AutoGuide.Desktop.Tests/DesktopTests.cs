/*
 * Drives the desktop client end to end through an App object, one program start per test, and
 * checks the login window, the main browser window, the message boxes, the request sent to the API
 * and the browser addresses. Each test creates the App in a using block, so its Dispose runs even
 * when an assertion fails. The usual order is SignIn, then Main to reach the main window or Answer
 * to read the message box that the step raised. A step that opens something modal is queued
 * through Later, so the test thread stays free to read and answer the dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AutoGuide.inc;
using CefSharp.WinForms;
using Xunit;

namespace AutoGuide.Desktop.Tests
{
    public class DesktopTests
    {
        /// <summary>
        /// The question the main window asks before it closes; both answers in
        /// MainWindow_AsksBeforeClosing are checked against it.
        /// </summary>
        const string Quit = "오토가이드를 종료 하시겠습니까?";

        [Fact]
        public void Start_OpensLoginWithSavedIdAndHiddenMainWindow()
        {
            using (var app = new App(savedId: "tester1"))
            {
                Assert.Equal("AutoGuide", app.Do(() => app.Login.Text));
                Assert.Equal("tester1", app.C<TextBox>("textUserId").Text);
                Assert.True(app.C<CheckBox>("chkIdSave").Checked);
                // The main window already exists before any login and stays hidden behind the
                // login window.
                Assert.False(app.Do(() => GB.formMain.Visible));
                // made at <web>/about by FormLogin_Load, then sent to <web> by FormMain_Load
                Assert.Equal(GB.web_server_domain, app.Do(() => GB.formMain.browser.Address));
            }
        }

        [Fact]
        public void SecondStart_SaysAlreadyRunningAndLeavesTheRunningOne()
        {
            // Under Mono the system names a running client mono, so two processes named AutoGuide stand for running ones.
            string exe = Path.Combine(Path.GetTempPath(), "AutoGuide.Desktop.Tests.Running", "AutoGuide");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            // A copy of sleep gives two processes with the wanted name that do nothing and end by
            // themselves after 60 seconds.
            File.Copy("/bin/sleep", exe, true);
            Process[] running = { Process.Start(exe, "60"), Process.Start(exe, "60") };
            try
            {
                // This start is expected to end at a message box rather than at a shown login
                // window.
                using (var app = new App(awaitShown: false))
                {
                    Assert.Equal("이미 실행중입니다.", app.Answer());
                    App.Until(() => !app.Login.IsHandleCreated);   // then it closes its windows
                }
                // The refused start must not touch the clients already running.
                Assert.All(running, p => Assert.False(p.HasExited));
            }
            finally
            {
                // Kills the sleep copies that are left, even when an assertion above has failed.
                foreach (Process p in running) if (!p.HasExited) p.Kill();
            }
        }

        /// <summary>
        /// One validation per row, with the ID checked before the password: "test1" and "pass1"
        /// have five characters each, one short of the six required.
        /// </summary>
        [Theory]
        [InlineData("", "", "아이디를 입력해주세요.")]
        [InlineData("test1", "", "아이디를 6자리 이상 입력해주세요.")]
        [InlineData("tester1", "", "비밀번호를 입력해주세요.")]
        [InlineData("tester1", "pass1", "비밀번호를 6자리 이상 입력해주세요.")]
        public void LoginChecks_ShowMessageAndSendNothing(string id, string pwd, string message)
        {
            using (var app = new App())
            {
                app.SignIn(id, pwd);
                Assert.Equal(message, app.Answer());
                // No request means the checks stopped the login before anything reached the API.
                Assert.Null(app.Request);
            }
        }

        [Fact]
        public void Login_PostsToChkUserAndShowsMainWindowCentred()
        {
            using (var app = new App())
            {
                // The slash and hash in the password check URL encoding: they must become %2F and
                // %23 both in the POST and in the browser address.
                app.SignIn("tester1", "se/cr#t1");
                FormMain main = app.Main();
                string url = GB.api_server_domain_root + "worker/chkUser";
                Assert.Equal("POST /worker/chkUser " + url + "&userId=tester1&userPwd=se%2Fcr%23t1&macAddr=asdf", app.Request);
                Assert.Equal(GB.web_server_domain + "/login/tester1/se%2Fcr%23t1/asdf", app.Do(() => main.browser.Address));
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // Integer halves of the leftover space: a 1024 wide working area and an 800 wide
                // window give x = 112.
                Assert.Equal(new Point((area.Width - main.Width) / 2, (area.Height - main.Height) / 2), app.Do(() => main.Location));
                Assert.False(app.Do(() => app.Login.Visible));
                // The login form is hidden, not replaced by a new instance.
                Assert.Same(app.Login, GB.formLogin);
            }
        }

        /// <summary>
        /// Two codes share one message, and an unknown code such as err_new is shown as it is.
        /// </summary>
        [Theory]
        [InlineData("err_id_none", "회원가입후 사용해주세요.")]
        [InlineData("err_pwd_incorrect", "정보가 일치하지 않습니다.")]
        [InlineData("err_UseExpired", "사용기간이 만료되었습니다.")]
        [InlineData("err_mac_is_not_same", "PC인증이 허가 되었지만, 인증받지 않은 PC에서 로그인을 시도하였습니다.")]
        [InlineData("err_isAvail_n", "결제후 사용해주세요.")]
        [InlineData("err_afterJoin", "결제후 사용해주세요.")]
        [InlineData("err_isPcCert_not_requested", "PC인증 신청후 사용해주세요.")]
        [InlineData("err_isPcCert_not_accepted", "PC인증이 완료될때까지 잠시만 기다려주세요.")]
        [InlineData("err_mac_is_same", "이미 신청하였습니다.")]
        [InlineData("err_new", "err_new")]
        public void LoginRefused_ShowsTheCodesMessage(string code, string message)
        {
            // The code is passed as the API's answer to the login request.
            using (var app = new App(code))
            {
                app.SignIn("tester1", "secret1");
                Assert.Equal(message, app.Answer());
                Assert.True(app.Do(() => app.Login.Visible));
                Assert.False(app.Do(() => GB.formMain.Visible));
            }
        }

        [Fact]
        public void LoginWithTheApiDown_ShowsTheErrorAndStaysAtLogin()
        {
            using (var app = new App(answer: null))
            {
                app.SignIn("tester1", "secret1");
                // Contains, because the box holds more text around the connection error.
                Assert.Contains("Connection refused", app.Answer());
                Assert.True(app.Do(() => app.Login.Visible));
                Assert.False(app.Do(() => GB.formMain.Visible));
            }
        }

        // one start of the program: the ID it shows, then a login
        static string StartAndLogin(string id, bool idSave, string savedId = null)
        {
            // Returns the ID the login window offers, counting it only when the save box is
            // ticked, then logs in and waits for the main window, so the next start reads what
            // this login stored.
            using (var app = new App(savedId: savedId))
            {
                string shown = app.C<CheckBox>("chkIdSave").Checked ? app.C<TextBox>("textUserId").Text : "";
                app.SignIn(id, "secret1", idSave);
                app.Main();
                return shown;
            }
        }

        [Fact]
        public void IdSave_KeptWhenTickedOrChanged_ForgottenWhenUnticked()
        {
            // Trace: an empty saved ID shows nothing, and tester1 is stored; the next start shows
            // tester1 and stores tester2; the third shows tester2 and logs in unticked; the fourth
            // shows nothing.
            Assert.Equal("", StartAndLogin("tester1", true, savedId: ""));
            Assert.Equal("tester1", StartAndLogin("tester2", true));
            Assert.Equal("tester2", StartAndLogin("tester2", false));
            Assert.Equal("", StartAndLogin("tester2", false));
        }

        [Theory]
        [InlineData("btnFindId", "/worker/FindIdPwd/id", 400)]
        [InlineData("btnFindPwd", "/worker/FindIdPwd/pwd", 510)]
        public void FindIdPwd_OpensDialogAtItsPage(string button, string path, int height)
        {
            using (var app = new App())
            {
                // The dialog is modal, so the click is queued; run here, it would block the test
                // until the dialog closed.
                app.Later(app.C<Button>(button).PerformClick);
                ChromiumWebBrowser browser = null;
                // Polls until an open FormFindIdPwd holds a ChromiumWebBrowser, then keeps that
                // browser.
                App.Until(() => (browser = app.Do(() => Application.OpenForms.OfType<FormFindIdPwd>().SelectMany(f => f.Controls.OfType<ChromiumWebBrowser>()).FirstOrDefault())) != null);
                Form dialog = app.Do(() => browser.FindForm());
                Assert.Equal(GB.web_server_domain + path, app.Do(() => browser.Address));
                Assert.Equal(new Size(500, height), app.Do(() => dialog.Size));
                Assert.True(app.Do(() => dialog.Modal));
                // Closing the dialog lets the queued click return.
                app.Do(dialog.Close);
                app.Done();
            }
        }

        [Fact]
        public void Login_DragAndClose()
        {
            using (var app = new App())
            {
                var panel = app.C<Panel>("panel1");
                Point start = app.Do(() => app.Login.Location);
                // The cursor and the event coordinates both move by (30, 50), so the expected
                // shift holds whichever of them the panel handlers read.
                app.Do(() => Cursor.Position = new Point(100, 100));
                // The protected handler is named by a string, so the event reaches the panel as a
                // real mouse press would.
                app.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                app.Do(() => Cursor.Position = new Point(130, 150));
                app.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 40, 60, 0));
                app.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 40, 60, 0));
                Assert.Equal(start + new Size(30, 50), app.Do(() => app.Login.Location));

                // minimise is not asserted: under Xvfb no window manager acts on the request
                app.Raise(app.C<PictureBox>("picLoginClose"), "OnClick", EventArgs.Empty);
                // The close picture ends the whole program, not only the login window.
                App.Until(() => app.Ended);
            }
        }

        [Fact]
        public void MainWindow_AsksBeforeClosing_PrintScreenClearsClipboard()
        {
            using (var app = new App())
            {
                app.SignIn("tester1", "secret1");
                FormMain main = app.Main();
                app.Later(main.Close);
                // Answering No must leave the main window open.
                Assert.Equal(Quit, app.Answer("No"));
                Assert.True(app.Do(() => main.Visible));

                // Text is put on the clipboard first, so its absence afterwards shows the
                // PrintScreen key cleared it.
                app.Do(() => Clipboard.SetText("captured"));
                app.Raise(main, "OnKeyUp", new KeyEventArgs(Keys.PrintScreen), later: true);
                app.Done();   // no message box stops the key
                Assert.False(app.Do(() => Clipboard.ContainsText()));

                app.Later(main.Close);
                Assert.Equal(Quit, app.Answer("Yes"));
                // Answering Yes ends the program.
                App.Until(() => app.Ended);
            }
        }

        [Fact]
        public void PageLogout_ReturnsToLoginWithPasswordCleared()
        {
            using (var app = new App())
            {
                app.SignIn("tester1", "secret1");
                FormMain main = app.Main();
                // The object bound to the page's JavaScript under boundAsync is a BrowserHandler,
                // and its logout is called as the page would call it.
                var page = (BrowserHandler)main.browser.JavascriptObjectRepository.Objects["boundAsync"];
                page.logout();   // from this thread, not the window's, as the browser calls it
                Assert.False(app.Do(() => main.Visible));
                Assert.True(app.Do(() => app.Login.Visible));
                // Logging out empties the password field but leaves the ID.
                Assert.Equal("", app.Do(() => app.Login.textUserPwd.Text));
            }
        }
    }
}
