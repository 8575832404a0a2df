/*
 * Lets the user pick the interface language and toggle whether the introduction is shown. The
 * constructor builds the three-language list and preselects the stored locale. Because the
 * selection handler is already attached, that preselection runs the handler once. Each selection
 * stores the locale, reloads Localization.Instance from the matching embedded JSON, moves the
 * highlight, and broadcasts a language-change message. Every selection after the first also
 * returns to the root page. The checkbox flips a stored "dontShowAgain" flag in application
 * properties.
 */
using System.Reflection;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using AutoGuide.Classes;
using AutoGuide.Models;
using Newtonsoft.Json;
using Xamarin.Forms;
using AutoGuide.Views.Views;

namespace AutoGuide
{
	public partial class SettingsPage : ContentPage
	{
		/// <summary>
		/// The currently highlighted item. Its colors are reset before a new item is highlighted.
		/// </summary>
		LangViewModel selected;
		/// <summary>
		/// Separates the selection made by the constructor from the user's own choices, so only the
		/// user's choices navigate away.
		/// </summary>
		bool firstStart = true;
		ObservableCollection<LangViewModel> Languages { get; set; }

		public SettingsPage()
		{
			InitializeComponent();

			cbDontShow.TextContainer.TextColor = Color.White;
			cbDontShow.TextContainer.FontSize = 24;

			// The box is ticked unless "dontShowAgain" has been stored as true.
			cbDontShow.Checked = !Application.Current.Properties.ContainsKey("dontShowAgain") || (!(bool)(Application.Current.Properties["dontShowAgain"]));

            // List order is relied on below: index 0 is UA, 1 is RU, 2 is EN.
            Languages = new ObservableCollection<LangViewModel>();
			Languages.Add(new LangViewModel { Name = Localization.Instance.Settings_Ukrainian, Image = "ua", Type = LangViewModel.LanguagesType.UA });
			Languages.Add(new LangViewModel { Name = Localization.Instance.Settings_Russian, Image = "ru", Type = LangViewModel.LanguagesType.RU });
            Languages.Add(new LangViewModel { Name = Localization.Instance.Settings_English, Image = "en", Type = LangViewModel.LanguagesType.EN });

			lstView.ItemsSource = Languages;
			lstView.ItemTapped += LstView_ItemTapped;
			lstView.ItemSelected += LstView_ItemSelected;

			// Any stored locale other than Ukrainian or Russian preselects English.
			var selectedLocale = (string)Application.Current.Properties["locale"];
            if (selectedLocale == Constants.Languages.Ukrainian)
            {
                // Setting SelectedItem here raises LstView_ItemSelected before the next line runs.
                // That call sees selected as null and consumes firstStart.
                lstView.SelectedItem = Languages[0];
                selected = ((LangViewModel)lstView.SelectedItem);
                selected.SetColors(true);
            }
            else if (selectedLocale == Constants.Languages.Russian)
            {
                lstView.SelectedItem = Languages[1];
                selected = ((LangViewModel)lstView.SelectedItem);
                selected.SetColors(true);
            }
            else
            {
                lstView.SelectedItem = Languages[2];
                selected = ((LangViewModel)lstView.SelectedItem);
                selected.SetColors(true);
            }
		}

		private void LstView_ItemTapped(object sender, ItemTappedEventArgs e)
		{
		}

		/// <summary>
		/// Runs for the constructor's preselection and for each user pick. The locale key must be
		/// stored before the resource name is built from it.
		/// </summary>
		private void LstView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
            var item = lstView.SelectedItem as LangViewModel;
            
			Application.Current.Properties["locale"] = LangViewModel.getLanguageForLocalization(item.Type);

			string text = "";
            // Builds the embedded resource name from the locale, as "AutoGuide.Localization." +
            // locale + ".json".
            using (StreamReader reader = new StreamReader(IntrospectionExtensions.GetTypeInfo(typeof(Localization)).Assembly.GetManifestResourceStream("AutoGuide.Localization." + Application.Current.Properties["locale"] + ".json")))
			{
                text = reader.ReadToEnd();
			}
			// Replaces the shared strings. Pages that are already built keep their old text unless
			// they react to the message sent at the end.
			Localization.Instance = JsonConvert.DeserializeObject<Localization>(text);
			cbDontShow.Text = Localization.Instance.Settings_CheckBoxHint_Text;

			// Null only on the first call, which comes from the constructor.
			if (selected != null)
			{
				selected.SetColors(false);
			}
			
			selected = ((LangViewModel)lstView.SelectedItem);
			selected.SetColors(true);

			if (firstStart == false)
			{
				// Waits about 100 ms on a background task, then pops to root on the captured UI
				// context, because navigation has to run on the UI thread.
				Task.Factory.StartNew(() =>
				{
					Task.Delay(100).Wait();
				}).ContinueWith(task =>
				{
					Navigation.PopToRootAsync();
				}, TaskScheduler.FromCurrentSynchronizationContext());
			}
			else
			{
				firstStart = false;
			}

			// Sent on every selection, including the first one from the constructor.
			MessagingCenter.Send<App>((App)Application.Current, Constants.MESSAGING_CENTER_CHANGE_LANGUAGE);
		}

		void OnCheckboxClicked(object sender, System.EventArgs args)
		{
			if (!(sender is Checkbox))
			{
				// Used when the click comes from something other than the Checkbox itself. It
				// flips the box by hand, and a null state stays null.
				cbDontShow.Checked = cbDontShow.Checked == null ? (bool?)null : !cbDontShow.Checked;
			}

			// The first click stores true: the key being absent reads as checked (show the
			// introduction), so after this click the box is unticked and the introduction hidden.
			if (!Application.Current.Properties.ContainsKey("dontShowAgain"))
			{
				Application.Current.Properties["dontShowAgain"] = true;
			}
			else
			{
                // Flips the stored flag on every later click, which keeps it in step with the box
                // being ticked or cleared.
                Application.Current.Properties["dontShowAgain"] = !(bool)(Application.Current.Properties["dontShowAgain"]);
			}
		}
	}
}
