/*
 * Builds a Xamarin.Forms page of accident instructions for one of three cases: a silver text label
 * stacked above a view chosen for that case. The constructor sets the label text and gets the view
 * from GetViewToLoad. OnAppearing re-reads the localized strings each time the page shows, so a
 * language change made elsewhere is reflected. selectPageType and selectView carry the case and
 * the displayed view from construction to OnAppearing.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AutoGuide;
using AutoGuide.Views.ContentForActions;
using AutoGuide.Views.Views;

namespace AutoGuide
{
	public partial class InstructionsPage : ContentPage
	{
        /// <summary>
        /// Picks the instruction set; in both switches any value not matched as OnOnesOwn or
        /// WithPolice takes the Injured path.
        /// </summary>
        public enum EChoice
        {
            OnOnesOwn,
            WithPolice,
            Injured
        }

		EChoice selectPageType;

		Label label = new Label();
        /// <summary>
        /// Starts as a plain instance so it is never null; GetViewToLoad replaces it with the view
        /// actually placed in the layout.
        /// </summary>
        CustomContentView selectView = new CustomContentView();

		public InstructionsPage(EChoice pageType)
		{
			InitializeComponent();
			//Remove back button text
			NavigationPage.SetBackButtonTitle(this, "");

            selectPageType = pageType;
            var text = "";
            // Injured has no case here, so its label text stays empty and only its view carries
            // content.
            switch (pageType)
            {
                case EChoice.OnOnesOwn:
                    text = Localization.Instance.Instructions_Text1;
                    break;
                case EChoice.WithPolice:
                    text = Localization.Instance.Accidents_No_Victims_Title;
                    break;
            }

			label.Text = text;
			label.HorizontalOptions = LayoutOptions.StartAndExpand;
			label.TextColor = Color.Silver;
			label.FontSize = 18;
            label.HorizontalTextAlignment = TextAlignment.Start;
			label.VerticalOptions = LayoutOptions.Start;

			StackLayout stckInstructions = new StackLayout {
				Spacing = 0,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = { label, GetViewToLoad(pageType) }

			};

            Content = stckInstructions;
		}

		/// <summary>
		/// Sets the title only on iOS at construction; OnAppearing later sets it on every platform.
		/// </summary>
		ContentView GetViewToLoad(EChoice pageType)
		{
            switch (pageType)
            {
                case EChoice.OnOnesOwn:
                    selectView = new OnOnesOwnView();
                    if (Device.RuntimePlatform == "iOS")
                    {
                        Title = Localization.Instance.Accidents_No_Victims_Self_Title;
                    }
                    selectView.VerticalOptions = LayoutOptions.FillAndExpand;
                    return selectView;
                case EChoice.WithPolice:
                    selectView = new WithPoliceView();
                    if (Device.RuntimePlatform == "iOS")
                    {
                        Title = Localization.Instance.Instructions_Text2;
                    }
                    selectView.VerticalOptions = LayoutOptions.FillAndExpand;
                    return selectView;
                default:
                    selectView = new InjuredView();
                    if (Device.RuntimePlatform == "iOS")
                    {
                        Title = Localization.Instance.InjuredView_Text1;
                    }
                    selectView.VerticalOptions = LayoutOptions.FillAndExpand;
                    return selectView;
            }
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
            // Works only because selectView is the same instance added to the stack; otherwise the
            // visible view would not update.
            selectView.changeLocalization();

            var text = "";
            switch (selectPageType)
            {
                case EChoice.OnOnesOwn:
                    text = Localization.Instance.Instructions_Text1;
                    Title = Localization.Instance.Accidents_No_Victims_Self_Title;
                    break;
                case EChoice.WithPolice:
                    Title = Localization.Instance.Instructions_Text2;
                    text = Localization.Instance.Accidents_No_Victims_Title;
                    break;
                default:
                    Title = Localization.Instance.InjuredView_Text1;
                    break;
            }
			// For Injured the text is still "", so the label stays blank.
			label.Text = text;
		}
	}
}
