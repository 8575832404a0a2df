/*
 * Drives the Xamarin.Forms phone app through the Phone helpers, which start MainActivity, run
 * reads and touches on the main looper, and collect alerts and action sheets so that a test can
 * check and answer them. Most tests reach the home page through StartAtHome, tap its rows by
 * ClassId and follow each page the app pushes, waiting with Shows and Until because navigation
 * finishes asynchronously. Stored state lives in Application.Current.Properties and App.Database.
 * A fresh Start deletes the properties file but not the database, and the last test uses
 * Start(fresh: false) to check a restart. Started Android activities are read back as strings of
 * action and data.
 */
using System.Collections.Generic;
using System.Linq;
using AutoGuide.Classes;
using AutoGuide.Models;
using AutoGuide.Views.ContentForActions;
using AutoGuide.Views.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using static AutoGuide.Tests.Phone;

namespace AutoGuide.Tests
{
	public class MobileAppTests
	{
		/// <summary>
		/// The expected texts are loaded from the same embedded JSON the app reads, so no test
		/// hard-codes a translation.
		/// </summary>
		static readonly Localization ua = Texts("ua");

		/// <summary>
		/// Starts fresh, presses the introduction's single button and waits for the home page.
		/// </summary>
		static HomePage StartAtHome()
		{
			Start();
			var intro = Shows<IntroductionPage>();
			Ui(() => All(intro).OfType<Button>().Single().SendClicked());
			return Shows<HomePage>();
		}

		/// <summary>
		/// Group 0 holds the fixed services and group 1 the saved contacts; each group is copied
		/// into an array.
		/// </summary>
		static ServiceItem[][] Rows(HomePage home) =>
			Ui(() => ((IEnumerable<GroupedServiceItemModel>)home.FindByName<ListView>("listView").ItemsSource).Select(group => group.ToArray()).ToArray());

		/// <summary>
		/// Walks the templated cells of every group and returns the first row view whose ClassId
		/// matches; First throws when no row matches.
		/// </summary>
		static View Row(HomePage home, string classId) => Ui(() =>
		{
			var cells = ((ITemplatedItemsView<Cell>)home.FindByName<ListView>("listView")).TemplatedItems;
			return Enumerable.Range(0, cells.Count).SelectMany(group => cells.GetGroup(group)).Cast<ViewCell>().Select(cell => cell.View).First(row => row.ClassId == classId);
		});

		static void Back(Page page) => Ui(() => page.Navigation.PopAsync());

		/// <summary>
		/// Title and message are compared joined together, so the expected text may sit in either
		/// of them.
		/// </summary>
		static void Answer(bool accept, string message)
		{
			var alert = Dialog<AlertArguments>();
			Assert.Equal(message, alert.Title + alert.Message);
			alert.SetResult(accept);
		}

		/// <summary>
		/// Writes straight to the database and waits, so a home page built afterwards already finds
		/// the contact.
		/// </summary>
		static ServiceItem SavedContact(string name, string number)
		{
			var contact = new ServiceItem(name, ServiceItemType.CustomContact, number);
			App.Database.SaveItemAsync(contact).Wait();
			return contact;
		}

		[Fact]
		public void Start_with_nothing_stored_shows_ukrainian_tabs_under_the_introduction()
		{
			Start();
			var intro = Shows<IntroductionPage>();
			Ui(() =>
			{
				// With nothing stored, the locale defaults to ua.
				Assert.Equal("ua", Application.Current.Properties["locale"]);
				Assert.Contains(ua.IntroductionPage_Text1, All(intro).OfType<Label>().Select(label => label.Text));
				var navigation = Assert.IsType<NavigationPage>(Application.Current.MainPage);
				Assert.Equal(Color.Black, navigation.BarBackgroundColor);
				var tabs = Assert.IsType<TabsParentPage>(navigation.CurrentPage);
				Assert.IsType<HomePage>(tabs.CurrentPage);
				Assert.IsType<ReadManualPage>(tabs.Children[1]);
			});
		}

		[Fact]
		public void Introduction_box_toggles_the_stored_flag_and_its_button_closes_it()
		{
			Start();
			var intro = Shows<IntroductionPage>();
			var box = Ui(() => intro.FindByName<Checkbox>("cbDontShow"));
			// Each tap flips the stored flag: the first sets it true, the second sets it false.
			Tap(box);
			Assert.True(Ui(() => (bool)Application.Current.Properties["dontShowAgain"]));
			Tap(box);
			Assert.False(Ui(() => (bool)Application.Current.Properties["dontShowAgain"]));
			Ui(() => All(intro).OfType<Button>().Single().SendClicked());
			Shows<HomePage>();
		}

		[Fact]
		public void Home_lists_the_services_then_the_saved_contacts_with_a_line_under_the_last_row()
		{
			Start();
			// The contacts are saved between two starts; StartAtHome starts again, but only the
			// properties file is deleted, so the contacts survive.
			SavedContact("Mother", "0501112233");
			SavedContact("Father", "0504445566");
			var saved = App.Database.GetItemsAsync().Result;
			var home = StartAtHome();
			// Waits because the contacts are loaded after the home page shows.
			Until(() => Rows(home)[1].Length == saved.Count);
			var rows = Rows(home);
			Assert.Equal(new[] { ua.HomePage_Accident, ua.HomePage_Contact, ua.HomePage_Map, ua.HomePage_Add }, rows[0].Select(row => row.Name));
			Assert.Equal(saved.Select(contact => contact.Name), rows[1].Select(row => row.Name));
			Assert.Equal(new[] { ServiceItem.ID_Accident, ServiceItem.ID_Call, ServiceItem.ID_Map, ServiceItem.ID_Add }, rows[0].Select(row => row.Special_ID));
			var all = rows.SelectMany(group => group).ToList();
			// Only the last row of all groups draws the line: with four services and two contacts,
			// only the sixth row has it.
			Assert.Equal(all.Select(row => row == all.Last()), all.Select(row => row.DisplayBottomLine));
		}

		[Fact]
		public void Accident_leads_to_the_injured_or_the_europrotocol_and_police_instructions()
		{
			var home = StartAtHome();
			Tap(Row(home, "accident"));
			var sheet = Dialog<ActionSheetArguments>();
			Assert.Equal(ua.Accident_AlertTitle, sheet.Title);
			// Yes to the sheet means someone is injured and leads to the injured instructions.
			sheet.SetResult(ua.YES);
			var injured = Shows<InstructionsPage>();
			Ui(() => Assert.Single(All(injured).OfType<InjuredView>()));
			Assert.Equal(ua.InjuredView_Text1, Ui(() => injured.Title));
			Back(injured);

			Tap(Row(home, "accident"));
			// No leads to the choice between the europrotocol and the police.
			Dialog<ActionSheetArguments>().SetResult(ua.NO);
			var choice = Shows<MakeChoicePage>();
			Assert.Equal(ua.MakeChoise_Text1, Ui(() => choice.FindByName<Label>("MakeChoise_Text1_Label").Text));
			Assert.Equal(ua.MakeChoise_Btn2, Ui(() => choice.FindByName<Label>("PoliceLabel").Text));
			Click(choice, "Europrotocol");
			var own = Shows<InstructionsPage>();
			Ui(() => Assert.Single(All(own).OfType<OnOnesOwnView>()));
			Back(own);
			// Going back returns to the same MakeChoicePage instance, so choice can be clicked
			// again.
			Shows<MakeChoicePage>();
			Click(choice, "Police");
			var police = Shows<InstructionsPage>();
			Ui(() => Assert.Single(All(police).OfType<WithPoliceView>()));
			Assert.Contains(ua.WithPoliceView_Text1, Ui(() => All(police).OfType<Label>().Select(label => label.Text).ToList()));
		}

		[Fact]
		public void Emergency_contacts_dial_103_102_and_112()
		{
			var home = StartAtHome();
			Tap(Row(home, "call"));
			var contacts = Shows<ContactPage>();
			Click(contacts, "Emergency");
			Click(contacts, "Police");
			Click(contacts, "Rescuers");
			// The buttons are clicked in the order 103, 102, 112, and each starts a CALL intent
			// with its tel: number.
			Assert.Equal(new[] { "103", "102", "112" }.Select(number => "android.intent.action.CALL tel:" + number), StartedActivities());
		}

		[Fact]
		public void Adding_a_contact_checks_the_fields_saves_it_and_lists_it_at_home()
		{
			var home = StartAtHome();
			Tap(Row(home, "add"));
			var page = Shows<AddCustomContacts>();
			var name = Ui(() => page.FindByName<Entry>("nameTF"));
			var number = Ui(() => page.FindByName<Entry>("telephoneNumberTF"));
			// The placeholder is held as the entry's text. Focusing clears it, and leaving the
			// field empty puts it back.
			Assert.Equal(ua.AddCustomButtonsScreen_TextFieldPlaceHolder1, Ui(() => name.Text));
			// Sets IsFocused as a renderer would, since the test has no real keyboard focus.
			Ui(() => name.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true));
			Until(() => name.Text == "");
			Ui(() => name.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false));
			Assert.Equal(ua.AddCustomButtonsScreen_TextFieldPlaceHolder1, Ui(() => name.Text));

			// Saving with the placeholder texts still in place counts as missing information.
			Click(page, "saveButton");
			Answer(true, ua.AddCustomButtonsScreen_AlertError_NotFullInfo);

			foreach (var entry in new[] { name, number })
				Ui(() => entry.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true));
			Until(() => name.Text == "" && number.Text == "");
			Ui(() => { name.Text = "Brother"; number.Text = "050-123"; });
			Click(page, "saveButton");
			// This number, with a hyphen and too few digits, is refused with its own message.
			Answer(true, ua.Add_Custom_Contact_Page);

			// The spaces are dropped on saving, so this is stored as 0501234567.
			Ui(() => number.Text = "050 123 45 67");
			Click(page, "saveButton");
			Answer(true, ua.AddCustomButtonsScreen_AlertError_SuccessSave);
			Shows<HomePage>();
			var added = Rows(home)[1].Last();
			Assert.Equal(("Brother", "0501234567", true), (added.Name, added.Number, added.DisplayBottomLine));
			Assert.Equal("Brother", App.Database.GetItemAsync(added.ID).Result.Name);
		}

		[Fact]
		public void A_saved_contact_is_edited_called_and_removed()
		{
			Start();
			// The contact row's Special_ID and ClassId are its database ID as a string, which is
			// how Row finds it below.
			var id = SavedContact("Sister", "0671112233").ID.ToString();
			var home = StartAtHome();
			Until(() => Rows(home)[1].Any(row => row.Special_ID == id));
			Tap(Row(home, id));
			var page = Shows<AddCustomContacts>();
			Assert.Equal(("Sister", "0671112233"), Ui(() => (page.FindByName<Entry>("nameTF").Text, page.FindByName<Entry>("telephoneNumberTF").Text)));
			Ui(() => page.FindByName<Entry>("nameTF").Text = "Sis");
			Click(page, "saveButton");
			Answer(true, ua.AddCustomButtonsScreen_AlertError_SuccessSave);
			Shows<HomePage>();
			Assert.Equal("Sis", Rows(home)[1].Single(row => row.Special_ID == id).Name);
			Assert.Equal("Sis", App.Database.GetItemAsync(int.Parse(id)).Result.Name);

			Tap(Row(home, id));
			page = Shows<AddCustomContacts>();
			Click(page, "callButton");
			Assert.Equal(new[] { "android.intent.action.CALL tel:0671112233" }, StartedActivities());
			Click(page, "removeButton");
			// Declining the removal keeps the same page on screen.
			Answer(false, ua.AddCustomButtonsScreen_Alert_Remove_Contact);
			Assert.Same(page, Shows<AddCustomContacts>());
			Click(page, "removeButton");
			Answer(true, ua.AddCustomButtonsScreen_Alert_Remove_Contact);
			Shows<HomePage>();
			Assert.DoesNotContain(Rows(home)[1], row => row.Special_ID == id);
			// Polls until the contact is gone, since the delete completes asynchronously.
			Until(() => App.Database.GetItemAsync(int.Parse(id)).Result == null);
		}

		/// <summary>
		/// Opens the map on a device set up as given after the start.
		/// </summary>
		static PinPage OpenMap(System.Action device)
		{
			var home = StartAtHome();
			device();
			Tap(Row(home, "map"));
			return Shows<PinPage>();
		}

		static (string place, string coordinates, Xamarin.Forms.Maps.Map map) MapScreen(PinPage page) => Ui(() =>
		{
			var labels = All(page).OfType<Label>().ToList();
			return (labels[0].Text, labels[1].Text, All(page).OfType<Xamarin.Forms.Maps.Map>().Single());
		});

		[Fact]
		public void Map_shows_the_position_its_nearest_town_and_moves_around_it()
		{
			// The position is set after the start, so the map reads it when it opens.
			var page = OpenMap(() => Plugin.Geolocator.CrossGeolocator.Current.Location = new Plugin.Geolocator.Abstractions.Position(50.45, 30.52));
			Until(() => MapScreen(page).coordinates != null && MapScreen(page).place != null);
			var (place, coordinates, map) = MapScreen(page);
			// The expected text is built with the same culture formatting the page uses for the
			// numbers.
			Assert.Equal(50.45.ToString() + "°, " + 30.52.ToString() + "°", coordinates);
			Assert.Equal("Kyiv, Ukraine\n", place);
			Assert.Equal((50.45, 30.52), (map.LastMoveToRegion.Center.Latitude, map.LastMoveToRegion.Center.Longitude));
			// The map is centred on the position with a radius of one mile.
			Assert.Equal(Xamarin.Forms.Maps.Distance.FromMiles(1).Meters, map.LastMoveToRegion.Radius.Meters);
			Assert.True(map.IsVisible);
			Assert.Equal(ua.Map_Title, Ui(() => page.Title));
			// No alert may appear within the 300 ms wait.
			Assert.True(NoDialog());
		}

		[Fact]
		public void Map_without_connection_offers_the_wireless_settings_or_returns_to_the_start()
		{
			OpenMap(() => Plugin.Connectivity.CrossConnectivity.Current.ConnectedOverride = false);
			// Refusing the connection alert returns to the home page without starting any
			// activity.
			Answer(false, ua.Alert_Check_Internet);
			Shows<HomePage>();
			Assert.Empty(StartedActivities());

			// The home page is fetched again after the return before its map row is tapped.
			Tap(Row(Shows<HomePage>(), "map"));
			Answer(true, ua.Alert_Check_Internet);
			Until(() => StartedActivities().Length > 0);
			Assert.Equal(new[] { "android.settings.WIRELESS_SETTINGS" }, StartedActivities());
			Assert.True(NoDialog());
		}

		[Fact]
		public void Map_with_location_off_offers_the_location_settings_and_hides_without_play_services()
		{
			// With play services missing, the app asks the user to turn on location, opens the
			// location settings and hides the map.
			var page = OpenMap(() => Android.Gms.Common.GoogleApiAvailability.Instance.Availability = Android.Gms.Common.ConnectionResult.ServiceMissing);
			Answer(true, ua.MapScreen_Turn_Location_Alert);
			Until(() => StartedActivities().Length > 0);
			Assert.Equal(new[] { "android.settings.LOCATION_SOURCE_SETTINGS" }, StartedActivities());
			Assert.False(MapScreen(page).map.IsVisible);
		}

		[Fact]
		public void Map_stays_empty_when_the_user_refuses_the_permission()
		{
			var page = OpenMap(() => Plugin.Permissions.CrossPermissions.Current.Answer = Plugin.Permissions.Abstractions.PermissionStatus.Denied);
			Assert.True(NoDialog());
			// A refused permission leaves the page with no content and shows no alert.
			Assert.Null(Ui(() => page.Content));
		}

		[Fact]
		public void Manuals_open_the_pdf_of_the_language_and_the_settings()
		{
			var home = StartAtHome();
			Ui(() => ((TabbedPage)home.Parent).CurrentPage = ((TabbedPage)home.Parent).Children[1]);
			var manuals = Shows<ReadManualPage>();
			Assert.Equal(ua.EuroProtocol, Ui(() => manuals.FindByName<Label>("EuroProtocolLabel").Text));
			// Each manual button opens the PDF of the current language, here with the ua_ prefix.
			foreach (var (button, file) in new[] { ("Manual1", "ua_europrotocol.pdf"), ("Manual2", "ua_autocivilka.pdf"), ("Manual3", "ua_accident_aid.pdf") })
			{
				Click(manuals, button);
				var manual = Shows<ManualPageCS>();
				Assert.Equal(file, Ui(() => All(manual).OfType<CustomWebView>().Single().Uri));
				Back(manual);
				Shows<ReadManualPage>();
			}
			Click(manuals, "Settings");
			Shows<SettingsPage>();
		}

		static SettingsPage OpenSettings(HomePage home)
		{
			// Settings is reached through the manuals tab, the second child of the tabbed page.
			Ui(() => ((TabbedPage)home.Parent).CurrentPage = ((TabbedPage)home.Parent).Children[1]);
			Click(Shows<ReadManualPage>(), "Settings");
			return Shows<SettingsPage>();
		}

		static void Choose(SettingsPage settings, int row) => Ui(() =>
		{
			var list = settings.FindByName<ListView>("lstView");
			// Passes the row's templated cell as a real tap on that row would.
			list.NotifyRowTapped(row, ((ITemplatedItemsView<Cell>)list).TemplatedItems[row]);
		});

		[Fact]
		public void Settings_highlight_the_language_switch_it_and_keep_the_introduction_box()
		{
			var home = StartAtHome();
			var settings = OpenSettings(home);
			var languages = Ui(() => ((IEnumerable<LangViewModel>)settings.FindByName<ListView>("lstView").ItemsSource).ToList());
			// The list runs ua, ru, en, and only the current language is highlighted.
			Assert.Equal(new[] { true, false, false }, languages.Select(language => language.BackgroundColor == AppColors.SelectLanguageColor));

			var box = Ui(() => settings.FindByName<Checkbox>("cbDontShow"));
			// In settings the box is the inverse of the stored dontShowAgain flag: tapping it
			// gives (false, true), and tapping its parent restores (true, false).
			Assert.Equal(true, Ui(() => box.Checked));
			Tap(box);
			Assert.Equal((false, true), Ui(() => (box.Checked.Value, (bool)Application.Current.Properties["dontShowAgain"])));
			Tap((View)Ui(() => box.Parent));
			Assert.Equal((true, false), Ui(() => (box.Checked.Value, (bool)Application.Current.Properties["dontShowAgain"])));

			Choose(settings, 1);
			var ru = Texts("ru");
			// Changing the language brings the navigation back to one page, and the rows are
			// rebuilt in Russian.
			Until(() => ((Page)home.Parent).Navigation.NavigationStack.Count == 1);
			Assert.Equal(ru.HomePage_Accident, Ui(() => Localization.Instance.HomePage_Accident));
			Assert.Equal(new[] { ru.HomePage_Accident, ru.HomePage_Contact, ru.HomePage_Map, ru.HomePage_Add }, Rows(home)[0].Select(row => row.Name));
			// The same LangViewModel objects are recoloured in place.
			Assert.Equal(AppColors.SelectLanguageColor, languages[1].BackgroundColor);
			Assert.Equal(Color.Black, languages[0].BackgroundColor);
		}

		[Fact]
		public void Language_and_introduction_choice_are_kept_to_the_next_start()
		{
			var home = StartAtHome();
			Choose(OpenSettings(home), 2);
			Until(() => ((Page)home.Parent).Navigation.NavigationStack.Count == 1);
			var settings = OpenSettings(home);
			Tap(Ui(() => settings.FindByName<Checkbox>("cbDontShow")));
			// The pause comes before the restart, and Start(fresh: false) keeps the properties
			// file, so the new start reads en and the ticked box.
			Activity.PerformPause();

			Start(fresh: false);
			// The introduction is skipped, since the box was ticked before the restart.
			Shows<HomePage>();
			Ui(() =>
			{
				Assert.Empty(Application.Current.MainPage.Navigation.ModalStack);
				Assert.Equal("en", Application.Current.Properties["locale"]);
				Assert.Equal(Texts("en").HomePage_Accident, Localization.Instance.HomePage_Accident);
			});
		}
	}
}
