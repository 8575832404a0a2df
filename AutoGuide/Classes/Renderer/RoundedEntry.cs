/*
 * Entry subclass with no added members; base type for LimitCharactersEntry.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes.Renderer
{
	public class RoundedEntry : Entry
	{
		public RoundedEntry() : base()
		{
		}
	}
}
