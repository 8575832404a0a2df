using CefSharp;

namespace AutoGuide.inc
{
    // 브라우저 우클릭 메뉴 처리: 메뉴를 띄우지 않음
    public class CustomMenuHandler : IContextMenuHandler
    {
    }
}
