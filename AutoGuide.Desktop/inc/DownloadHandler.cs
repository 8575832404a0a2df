using CefSharp;

namespace AutoGuide.inc
{
    // 브라우저 다운로드 처리
    public class DownloadHandler : IDownloadHandler
    {
    }
}
