namespace AutoGuide.inc
{
    /*************************************************************
     * 웹 페이지가 "boundAsync" 로 부르는 객체 (브라우저 스레드에서 불림)
     *************************************************************/
    public class BrowserHandler
    {
        // 로그아웃: 메인 창을 숨기고, 비밀번호를 지운 로그인 창을 띄움
        public void logout()
        {
            GB.formMain.CSafeChgVisible(false);
            GB.formLogin.CSafeChgPwd("");
            GB.formLogin.CSafeChgVisible(true);
        }
    }
}
