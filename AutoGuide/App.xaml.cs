/*
 * Sets up the app at launch: a lazily created shared SQLite database, the stored locale (set to
 * the UA language when absent), localized strings read from an embedded JSON resource into
 * Localization.Instance, and the first page. Unless the "dontShowAgain" property is true, the
 * introduction page is shown: off Android as the navigation root, on Android as a modal pushed
 * from OnStart over the home tabs page.
 */
using System;

using Xamarin.Forms;
using Newtonsoft.Json;
using System.IO;
using System.Reflection;
using AutoGuide.Classes;

namespace AutoGuide
{
	public partial class App : Application
	{
		
		/// <summary>
		/// Built on the first read of Database; the getter takes no lock.
		/// </summary>
		static TodoItemDatabase database;

		/// <summary>
		/// Create one instance of the database and share for project
		/// </summary>
		public static TodoItemDatabase Database
		{
			get
			{
				if (database == null)
					database = new TodoItemDatabase(DependencyService.Get<IFileHelper> ().GetLocalFilePath("TodoSQLite.db3"));
				return database;
			}
		}



		public App ()
		{
			InitializeComponent ();
			
			// check the preferences
			if (!Current.Properties.ContainsKey("locale")) {
				Current.Properties["locale"] = Models.LangViewModel.getLanguageForLocalization(Models.LangViewModel.LanguagesType.UA);
			}

			string jsonStr = "";

			var assembly = typeof(Localization).GetTypeInfo().Assembly;
			// The resource name comes from the stored locale, so each locale needs a matching
			// embedded JSON file.
			using (Stream stream = assembly.GetManifestResourceStream("AutoGuide.Localization."+Current.Properties["locale"]?.ToString()+".json"))
			using (StreamReader reader = new StreamReader(stream))
			{
				jsonStr = reader.ReadToEnd();
			}

			Localization.Instance = JsonConvert.DeserializeObject<Localization> (jsonStr);

			// A missing key counts as not yet dismissed.
			if (!Current.Properties.ContainsKey("dontShowAgain") || !(bool)Current.Properties ["dontShowAgain"]) {
				if (Device.RuntimePlatform != "Android") {

					MainPage = new NavigationPage (new IntroductionPage ()) {
						BarTextColor = Color.White,
						BarBackgroundColor = Color.Black
					};

					// Returning here keeps the tabs page from replacing the introduction page.
					return;
				}
			}

			MainPage = new NavigationPage(new TabsParentPage(TabsParentPage.ETabName.Home)) {
				BarTextColor = Color.White,
				BarBackgroundColor = Color.Black
			};
                
		}

		#region Todos

		public int ResumeAtTodoId {get; set;}

		#endregion

		#region Startup

		protected override void OnStart ()
		{
			if (Device.RuntimePlatform == "Android") {
				ShowStartupPopup ();
			}

		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}

		async void ShowStartupPopup()
		{
			if (!Current.Properties.ContainsKey("dontShowAgain") || !(bool)Current.Properties ["dontShowAgain"]) {
				await MainPage.Navigation.PushModalAsync (new IntroductionPage ());
			}
		}

		#endregion
	}
}
