using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Gms.Common;
using Android.OS;
using AutoGuide.Droid;
using Plugin.Connectivity;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoGuide.Tests
{
	/// <summary>
	/// The phone as a user holds it: starts the app through MainActivity, touches what is on screen on
	/// the main thread, and answers the alerts and action sheets the app shows.
	/// </summary>
	static class Phone
	{
		static readonly BlockingCollection<object> dialogs = new BlockingCollection<object>();
		static readonly object user = new object();

		static Phone()
		{
			var home = Path.Combine(Path.GetTempPath(), "autoguide-tests-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(home);
			Environment.SetEnvironmentVariable("HOME", home);
			MessagingCenter.Subscribe<Page, AlertArguments>(user, "Xamarin.SendAlert", (page, args) => dialogs.Add(args));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(user, "Xamarin.ShowActionSheet", (page, args) => dialogs.Add(args));
		}

		public static MainActivity Activity { get; private set; }

		/// <summary>
		/// A new start of the app; a fresh one first forgets what the previous starts stored.
		/// </summary>
		public static MainActivity Start(bool fresh = true)
		{
			if (fresh)
				File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "PropertyStore.forms"));
			while (dialogs.TryTake(out _)) { }
			lock (Context.StartedActivities)
				Context.StartedActivities.Clear();
			CrossPermissions.Current.Status = PermissionStatus.Unknown;
			CrossPermissions.Current.Answer = PermissionStatus.Granted;
			CrossGeolocator.Current.Location = null;
			CrossConnectivity.Current.ConnectedOverride = true;
			GoogleApiAvailability.Instance.Availability = ConnectionResult.Success;
			Activity = new MainActivity();
			Activity.PerformCreate(null);
			return Activity;
		}

		public static T Ui<T>(Func<T> read)
		{
			T value = default(T);
			Looper.MainLooper.Send(_ => value = read(), null);
			return value;
		}

		public static void Ui(Action act) => Looper.MainLooper.Send(_ => act(), null);

		/// <summary>
		/// Waits until the page on screen is of the given type and returns it.
		/// </summary>
		public static T Shows<T>() where T : Page
		{
			Until(() => Activity.PageOnScreen is T);
			return (T)Activity.PageOnScreen;
		}

		public static void Until(Func<bool> condition)
		{
			for (var tries = 0; !Ui(condition); tries++)
			{
				Assert.True(tries < 250, "the screen did not come to the expected state");
				Thread.Sleep(20);
			}
		}

		public static T Dialog<T>() where T : class
		{
			Assert.True(dialogs.TryTake(out var dialog, 5000), "no dialog was shown");
			return Assert.IsType<T>(dialog);
		}

		public static bool NoDialog() => !dialogs.TryTake(out _, 300);

		public static void Click(Page page, string name) => Ui(() => page.FindByName<Button>(name).SendClicked());

		public static void Tap(View view) => Ui(() => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view));

		public static System.Collections.Generic.IEnumerable<Element> All(Element element) =>
			new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(All));

		/// <summary>
		/// The texts of one language as the app loads them.
		/// </summary>
		public static Localization Texts(string code)
		{
			using (var reader = new StreamReader(typeof(Localization).Assembly.GetManifestResourceStream("AutoGuide.Localization." + code + ".json")))
				return Newtonsoft.Json.JsonConvert.DeserializeObject<Localization>(reader.ReadToEnd());
		}

		public static string[] StartedActivities()
		{
			lock (Context.StartedActivities)
				return Context.StartedActivities.Select(intent => intent.Action + (intent.Data == null ? "" : " " + intent.Data)).ToArray();
		}
	}
}
