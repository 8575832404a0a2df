/*
 * Process-wide state read and written by the desktop forms and BrowserHandler: server addresses,
 * both forms, the signed-in user ID and an exit flag.
 */
namespace AutoGuide
{
    /*************************************************************
     * 전역 값: 서버 주소는 설정(app.config)에서 읽음
     *************************************************************/
    public static class GB
    {
        /// <summary>
        /// Copied once, when GB's static fields are first initialised.
        /// </summary>
        public static string web_server_domain = Properties.Settings.Default.web_server_domain;
        public static string api_server_domain_root = Properties.Settings.Default.api_server_domain_root;
        public static FormMain formMain;
        public static FormLogin formLogin;
        public static string USER_ID = "";
        public static bool isPgmExit = false;
    }
}
