// Stand-in for CefSharp's handler interfaces and its JavaScript object repository (the objects a page reaches by name).
using System.Collections.Generic;

namespace CefSharp
{
    // The stand-in shows no page, so it opens no context menu and starts no download.
    public interface IContextMenuHandler
    {
    }

    public interface IDownloadHandler
    {
    }

    public class JavascriptObjectRepository
    {
        public Dictionary<string, object> Objects { get; } = new Dictionary<string, object>();

        public void Register(string name, object objectToBind)
        {
            Objects.Add(name, objectToBind);
        }
    }
}
