using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AutoGuide.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoGuide.Desktop.Tests
{
    // The program started as Program.Main starts it (FormLogin on its own UI thread), with a user who answers
    // its message boxes, and a chkUser listener of its own that answers `answer` (null: no API listening).
    sealed class App : IDisposable
    {
        static App()
        {
            // the user's settings go to a fresh folder, not the real HOME
            string home = Path.Combine(Path.GetTempPath(), "AutoGuide.Desktop.Tests");
            if (Directory.Exists(home)) Directory.Delete(home, true);
            Environment.SetEnvironmentVariable("HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        }

        readonly HttpListener listener = new HttpListener();
        readonly Thread ui;
        public FormLogin Login;
        IntPtr thread;   // a window of the UI thread that is no form, so it outlives the program's forms
        public string Request;

        // savedId: the ID kept by an earlier run ("" none, null as the last run left it);
        // awaitShown false: the start may stop at a message box before the window shows
        public App(string answer = "ok", string savedId = "", bool awaitShown = true)
        {
            if (savedId != null)
            {
                Settings.Default.isIdSave = savedId != "";
                Settings.Default.savedId = savedId;
                Settings.Default.Save();
            }
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add($"http://localhost:{port}/");
            if (answer != null)
            {
                listener.Start();
                listener.BeginGetContext(Serve, answer);
            }
            GB.api_server_domain_root = $"http://localhost:{port}/";
            GB.USER_ID = "";
            GB.isPgmExit = false;
            GB.formLogin = null;
            Settings.Default.Reload();   // a new start reads the saved settings
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                thread = new Control().Handle;
                var login = new FormLogin();
                login.Shown += (s, e) => shown.Set();
                Application.Run(Login = login);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (awaitShown) Assert.True(shown.Wait(15000));
            else Until(() => Login?.IsHandleCreated == true);
        }

        void Serve(IAsyncResult r)
        {
            try
            {
                var ctx = listener.EndGetContext(r);
                Request = ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] body = System.Text.Encoding.UTF8.GetBytes("\"" + r.AsyncState + "\"");
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
                listener.BeginGetContext(Serve, r.AsyncState);
            }
            catch (ObjectDisposedException) { }
            catch (HttpListenerException) { }
        }

        public T Do<T>(Func<T> f) => (T)Login.Invoke(f);
        public void Do(Action a) => Login.Invoke(a);
        IAsyncResult pending;   // a user's action that may open a modal box
        public void Later(Action a) => pending = Login.BeginInvoke(a);
        public void Done() => Until(() => pending?.IsCompleted != false);
        public T C<T>(string name) where T : Control => Do(() => (T)Login.Controls.Find(name, true)[0]);
        public bool Ended => !ui.IsAlive;

        // a protected On... of a control, as Windows raises it
        public void Raise(Control c, string on, EventArgs e, bool later = false)
        {
            Action a = () => c.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
            if (later) Later(a); else Do(a);
        }

        public void SignIn(string id, string pwd, bool idSave = false)
        {
            Do(() => { C<TextBox>("textUserId").Text = id; Login.textUserPwd.Text = pwd; C<CheckBox>("chkIdSave").Checked = idSave; });
            Later(C<Button>("btnLogin").PerformClick);
        }

        public FormMain Main()
        {
            Until(() => Do(() => GB.formMain.Visible));
            return GB.formMain;
        }

        // the open message box's text, once the user has clicked `button` in it
        public string Answer(string button = "OK")
        {
            string text = null;
            Until(() => (text = Do(() =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return null;
                // Mono's message box keeps its text for accessibility tools
                string t = (string)box.GetType().GetProperty("UIAMessage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box, null);
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                return t;
            })) != null);
            Done();
            return text;
        }

        public static void Until(Func<bool> done)
        {
            var time = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(time.ElapsedMilliseconds < 15000, "timed out");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (ui.IsAlive && Login.IsHandleCreated) Do(() => { GB.isPgmExit = true; Application.Exit(); });
            // Mono sends the quit of an Application.Exit made before Run's loop started to the closed login,
            // where it is lost; the loop gets it here instead.
            else if (ui.IsAlive)
            {
                Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
                typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                    .GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { thread, Enum.ToObject(msg, 0x12), IntPtr.Zero, IntPtr.Zero });   // WM_QUIT
            }
            Assert.True(ui.Join(15000));
            listener.Close();
        }
    }
}
