/*
 * Contract for opening settings screens and checking whether Google Play Services is installed.
 */
namespace AutoGuide.Classes.Renderer
{
	public interface INativePages
	{
		void StartSettingsPage();

		void StartSettingsInternetPage();

		bool TestIfGooglePlayServicesIsInstalled();
	}
}
