using System.Diagnostics;
using System.Windows.Forms;

namespace AutoGuide
{
    public static class FuncCommon
    {
        /*************************************************************
         * 프로그램 종료: 모든 창을 닫고 메시지 루프를 끝냄 (Main 이 끝남)
         *************************************************************/
        public static void PgmEnd(string reason)
        {
            Trace.WriteLine("PgmEnd: " + reason);
            Application.Exit();
        }
    }
}
