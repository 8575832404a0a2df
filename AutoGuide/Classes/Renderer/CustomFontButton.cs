/*
 * Button subclass adding no members; it acts exactly like a Button.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomFontButton : Button
	{
		public CustomFontButton() : base()
		{
		}
	}
}
