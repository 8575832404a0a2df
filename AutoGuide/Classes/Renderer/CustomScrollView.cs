/*
 * ScrollView subclass with no added behavior, usable wherever ScrollView is.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomScrollView : ScrollView
	{
		public CustomScrollView() : base()
		{
		}
	}
}
