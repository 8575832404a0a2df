using System.Drawing;
using System.Resources;

namespace AutoGuide.Properties
{
    // Resources.resx 의 그림
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("AutoGuide.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap loginWin_bg
        {
            get { return (Bitmap)ResourceManager.GetObject("loginWin_bg"); }
        }

        internal static Bitmap x
        {
            get { return (Bitmap)ResourceManager.GetObject("x"); }
        }

        internal static Bitmap _
        {
            get { return (Bitmap)ResourceManager.GetObject("_"); }
        }
    }
}
