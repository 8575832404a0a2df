/*
 * Offers two ways to handle an accident, each opening an InstructionsPage with a different choice.
 * All visible text comes from Localization.Instance and is refreshed each time the page appears.
 */
using Xamarin.Forms;

namespace AutoGuide
{
    public partial class MakeChoicePage : ContentPage
    {
        public MakeChoicePage()
        {
            InitializeComponent();

			// On iOS the title is set at construction, before the page first appears; OnAppearing
			// sets it again on every platform.
			if (Device.RuntimePlatform == Device.iOS)
			{
				Title = Localization.Instance.Accidents_No_Victims_Title;
			}

			// Back Title
			NavigationPage.SetBackButtonTitle(this, "");
        }

        async void OnButtonClicked(object sender, System.EventArgs args) 
        {
            // Matches the sender by reference against the named buttons; any other sender does
            // nothing.
            if (sender == Europrotocol)
            {
                await Navigation.PushAsync(new InstructionsPage(InstructionsPage.EChoice.OnOnesOwn));
            }
            else if (sender == Police)
            {
                await Navigation.PushAsync(new InstructionsPage(InstructionsPage.EChoice.WithPolice));
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Reassigned on every appearance, so the labels show the current Localization.Instance
            // values whenever the page comes back into view.
            AccidentLabel.Text = Localization.Instance.MakeChoise_Btn1;
            PoliceLabel.Text = Localization.Instance.MakeChoise_Btn2;

            MakeChoise_Text1_Label.Text = Localization.Instance.MakeChoise_Text1;
            MakeChoise_Text2_Label.Text = Localization.Instance.MakeChoise_Text2;
            MakeChoise_Text3_Label.Text = Localization.Instance.MakeChoise_Text3;
            MakeChoise_Text4_Label.Text = Localization.Instance.MakeChoise_Text4;
            MakeChoise_Text5_Label.Text = Localization.Instance.MakeChoise_Text5;

            Title = Localization.Instance.Accidents_No_Victims_Title;
        }
    }
}
