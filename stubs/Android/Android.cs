// Stand-in for the Android types the head uses (Mono.Android): activities, intents, settings actions,
// resource ids and the Play services check. StartActivity records and prints the intent instead of
// starting another app.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
	}

	public class Application
	{
		public static Context Context { get; } = new Context();
	}

	public class Activity : Context
	{
		/// <summary>
		/// What the system calls to create the activity, as Android's performCreate: OnCreate runs
		/// on the main thread.
		/// </summary>
		public void PerformCreate(Bundle savedInstanceState)
		{
			Looper.MainLooper.Send(_ => OnCreate(savedInstanceState), null);
		}

		/// <summary>
		/// What the system calls when the activity leaves the screen, as Android's performPause.
		/// </summary>
		public void PerformPause()
		{
			Looper.MainLooper.Send(_ => OnPause(), null);
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnPause()
		{
		}
	}
}

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000
	}

	public class Context
	{
		/// <summary>
		/// Every intent started, in order; the system has no other app to hand them to here.
		/// </summary>
		public static List<Intent> StartedActivities { get; } = new List<Intent>();

		public void StartActivity(Intent intent)
		{
			lock (StartedActivities)
				StartedActivities.Add(intent);
			Console.WriteLine("StartActivity: " + intent.Action + (intent.Data == null ? "" : " " + intent.Data));
		}
	}

	public class Intent
	{
		public const string ActionCall = "android.intent.action.CALL";

		public Intent(string action)
		{
			Action = action;
		}

		public string Action { get; }
		public Android.Net.Uri Data { get; private set; }
		public ActivityFlags Flags { get; private set; }

		public Intent SetData(Android.Net.Uri data)
		{
			Data = data;
			return this;
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public override string ToString() => text;
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionWirelessSettings = "android.settings.WIRELESS_SETTINGS";
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>
		/// The head's resource ids are the ones it was built with: there is no library to merge.
		/// </summary>
		public static void UpdateIdValues()
		{
		}
	}
}

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
	}

	public class GoogleApiAvailability
	{
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

		/// <summary>
		/// What the device answers; Play services are there unless a test says otherwise.
		/// </summary>
		public int Availability { get; set; } = ConnectionResult.Success;

		public int IsGooglePlayServicesAvailable(Context context) => Availability;
	}
}
