/*
 * Image subclass that only forwards to the base constructor, adding nothing.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class CustomImageView : Image
	{
		public CustomImageView() : base()
		{
		}
	}
}
