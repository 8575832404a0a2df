/*
 * ListView subclass adding no members, distinct from MenuListView by type only.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomListView : ListView
	{
		public CustomListView() : base()
		{
		}
	}
}
