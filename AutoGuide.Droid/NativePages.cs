/*
 * DependencyService's INativePages on Android: opens the location or wireless settings screen and
 * reports whether Google Play services are usable.
 */
using Android.Content;
using Android.Gms.Common;
using Android.Provider;
using AutoGuide.Classes.Renderer;
using AutoGuide.Droid;
using Xamarin.Forms;

[assembly: Dependency(typeof(NativePages))]
namespace AutoGuide.Droid
{
	public class NativePages : INativePages
	{
		public void StartSettingsPage()
		{
			StartSettings(Settings.ActionLocationSourceSettings);
		}

		public void StartSettingsInternetPage()
		{
			StartSettings(Settings.ActionWirelessSettings);
		}

		public bool TestIfGooglePlayServicesIsInstalled()
		{
			var context = Android.App.Application.Context;
			// Any answer but Success, such as ServiceMissing, gives false.
			return GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(context) == ConnectionResult.Success;
		}

		static void StartSettings(string action)
		{
			var intent = new Intent(action);
			// The application context is no activity, so Android needs NewTask to start another
			// screen from it.
			intent.AddFlags(ActivityFlags.NewTask);
			Android.App.Application.Context.StartActivity(intent);
		}
	}
}
