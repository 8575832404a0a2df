// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init gives
// Xamarin.Forms its platform services on the main thread; the activity shows the application's pages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init(Context activity, Bundle bundle)
		{
			// The app's personal folder always exists on a device.
			Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create);
			Device.PlatformServices = new AndroidPlatformServices();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			DependencyService.Register<IDeserializer, PropertyStore>();
		}

		class AndroidPlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainLooper.Thread;

			public string RuntimePlatform => Device.Android;

			public OSAppTheme RequestedTheme => OSAppTheme.Light;

			public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(_ => action(), null);

			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

			public string GetHash(string input) => throw new NotSupportedException();

			public string GetMD5Hash(string input) => throw new NotSupportedException();

			/// <summary>
			/// Android's text sizes in scaled pixels.
			/// </summary>
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
			{
				switch (size)
				{
					case NamedSize.Micro: return 10;
					case NamedSize.Small: return 14;
					case NamedSize.Medium: return 17;
					case NamedSize.Large: return 22;
					case NamedSize.Title: return 24;
					default: return 14;
				}
			}

			public Color GetNamedColor(string name) => Color.Default;

			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();

			public Ticker CreateTicker() => throw new NotSupportedException("no animations without a screen");

			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

			public void OpenUriAction(Uri uri) => throw new NotSupportedException();

			public void QuitApplication() => throw new NotSupportedException();
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		/// <summary>
		/// Keeps Application.Properties in a file in the personal folder between starts.
		/// </summary>
		class PropertyStore : IDeserializer
		{
			static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PropertyStore.forms");

			static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

			public Task<IDictionary<string, object>> DeserializePropertiesAsync()
			{
				if (!File.Exists(FilePath))
					return Task.FromResult<IDictionary<string, object>>(null);
				using (var stream = File.OpenRead(FilePath))
					return Task.FromResult((IDictionary<string, object>)serializer.ReadObject(stream));
			}

			public Task SerializePropertiesAsync(IDictionary<string, object> properties)
			{
				using (var stream = File.Create(FilePath))
					serializer.WriteObject(stream, new Dictionary<string, object>(properties));
				return Task.CompletedTask;
			}
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : global::Android.App.Activity
	{
		Application application;
		List<Page> shown = new List<Page>();

		/// <summary>
		/// The page on top of the screen: the last modal page, or the main page, followed down
		/// through its current page.
		/// </summary>
		public Page PageOnScreen => shown.LastOrDefault();

		protected void LoadApplication(Application application)
		{
			this.application = application;
			Looper.MainLooper.MessageHandled += Draw;
			application.SendStart();
		}

		protected override void OnPause()
		{
			application.SendSleep();
		}

		/// <summary>
		/// As the renderers do: each page that comes on screen gets its platform and Appearing, each
		/// one that leaves it Disappearing.
		/// </summary>
		void Draw()
		{
			if (application.MainPage == null || Application.Current != application)
				return;
			var modals = application.MainPage.Navigation.ModalStack;
			var chain = new List<Page>();
			for (var page = modals.Count > 0 ? modals[modals.Count - 1] : application.MainPage; page != null; page = (page as IPageContainer<Page>)?.CurrentPage)
				chain.Add(page);
			foreach (var page in Enumerable.Reverse(shown.Except(chain).ToList()))
				page.SendDisappearing();
			foreach (var page in chain)
				page.IsPlatformEnabled = true;
			foreach (var page in chain.Except(shown))
				page.SendAppearing();
			shown = chain;
		}
	}
}
