/*
 * ListView subclass forwarding both constructors, including the caching-strategy one, unchanged to
 * ListView.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class MenuListView : ListView
	{
		public MenuListView() : base()
		{
		}

		public MenuListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
		{
			
		}
	}
}
