/*
 * TabbedPage subclass that adds nothing, giving a distinct type to match on.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class BottomTabbedPage : TabbedPage
	{
		public BottomTabbedPage() : base()
		{
			
		}
	}
}
