/*
 * Label subclass with an empty constructor and no members of its own.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomFontLabel : Label
	{
		public CustomFontLabel() : base()
		{
		}
	}
}
