/*
 * RoundedEntry subclass adding no members, so it behaves as a RoundedEntry.
 */
namespace AutoGuide.Classes.Renderer
{
	public class LimitCharactersEntry : RoundedEntry
	{
		public LimitCharactersEntry() : base()
		{
		}
	}
}
