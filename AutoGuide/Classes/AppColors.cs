/*
 * Shared palette of app colors, each parsed once from a six-digit hex string into a static
 * Xamarin.Forms Color.
 */
using Xamarin.Forms;

namespace AutoGuide.Classes
{
	public static class AppColors
	{
		public static Color WhiteGray = Color.FromHex("cccccc");
		public static Color DarkGray = Color.FromHex("49515a");
		public static Color Black = Color.FromHex("383c44");
		public static Color TabBarColor = Color.FromHex("121212");
		public static Color SelectLanguageColor = Color.FromHex("515151");

	}
}
