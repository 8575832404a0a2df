/*
 * Shared constants: messaging keys for adding and removing contacts and changing language, size
 * thresholds, a text-field length limit and language codes.
 */
namespace AutoGuide.Classes
{
	public static class Constants
	{
		public const string MESSAGING_CENTER_ADD_CONTACT = "MESSAGING_CENTER_ADD_CONTACTS";
		public const string MESSAGING_CENTER_REMOVE_CONTACT = "MESSAGING_CENTER_REMOVE_CONTACT";

		public const string MESSAGING_CENTER_CHANGE_LANGUAGE = "MESSAGING_CENTER_CHANGE_LANGUAGE";

		public const int WIDTH_OF_IPHONE5_PTS = 320;
		public const int WIDTH_OF_IPHONE8_PTS = 667;

		public const int MAX_LENGTH_OF_TF = 40;

		public const int WIDTH_OF_TABLET_BANNER = 728;

		/// <summary>
		/// Two-letter codes that name the app's three languages.
		/// </summary>
		public static class Languages
		{
			public const string Russian = "ru";
			public const string Ukrainian = "ua";
			public const string English = "en";
		}
	}
}
