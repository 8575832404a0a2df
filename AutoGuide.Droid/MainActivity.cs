/*
 * Launcher activity: Forms.Init installs Xamarin.Forms' platform services, then LoadApplication
 * starts the shared App, and that order is required.
 */
using Android.App;
using Android.OS;

namespace AutoGuide.Droid
{
	[Activity(Label = "AutoGuide", MainLauncher = true)]
	public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			global::Xamarin.Forms.Forms.Init(this, bundle);
			LoadApplication(new App());
		}
	}
}
