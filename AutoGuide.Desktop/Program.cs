/*
 * Runs the Windows Forms message loop with FormLogin as main form; Main returns once that form
 * closes or Application.Exit ends the loop, as PgmEnd does.
 */
using System;
using System.Windows.Forms;

namespace AutoGuide
{
    static class Program
    {
        /*************************************************************
         * 프로그램 시작: 로그인 창
         *************************************************************/
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormLogin());
        }
    }
}
