/*
 * Builds the two-tab start page and picks the tab that opens first. A MessagingCenter subscription
 * to App's language-change message keeps the page title and both tab titles in step with
 * Localization.
 */
using AutoGuide.Classes;
using AutoGuide.Classes.Renderer;
using Xamarin.Forms;

namespace AutoGuide
{
	/// <summary>
	/// The start page: the home list and the manuals, as tabs at the bottom.
	/// </summary>
	public class TabsParentPage : BottomTabbedPage
	{
		public enum ETabName
		{
			Home,
			Manuals
		}

		readonly Page home = new HomePage();
		readonly Page manuals = new ReadManualPage();

		public TabsParentPage(ETabName tab)
		{
			BarBackgroundColor = AppColors.TabBarColor;
			SelectedTabColor = Color.White;
			UnselectedTabColor = AppColors.WhiteGray;
			Children.Add(home);
			Children.Add(manuals);
			SetTitles();
			// Home is the fallback: every value other than Manuals opens it.
			CurrentPage = tab == ETabName.Manuals ? manuals : home;
			NavigationPage.SetBackButtonTitle(this, "");

			MessagingCenter.Subscribe<App>(this, Constants.MESSAGING_CENTER_CHANGE_LANGUAGE, sender => SetTitles());
		}

		void SetTitles()
		{
			Title = Localization.Instance.ApplicationName;
			// The home tab shows the application name.
			home.Title = Localization.Instance.ApplicationName;
			manuals.Title = Localization.Instance.EuroProtocol;
		}
	}
}
