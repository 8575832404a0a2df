/*
 * ContentPage subclass with no added members, so it behaves as ContentPage.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomContentPage : ContentPage
	{
		public CustomContentPage() : base()
		{
		}
	}
}
