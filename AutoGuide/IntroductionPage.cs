/*
 * Introduction screen with a continue button and a checkbox whose state is stored in
 * Application.Current.Properties under "dontShowAgain".
 */
using AutoGuide.Views.Views;
using Xamarin.Forms;

namespace AutoGuide
{
    public partial class IntroductionPage : ContentPage
    {
        public IntroductionPage()
        {
            InitializeComponent();
            cbDontShow.setTextLeftMargin(0);
        }

        /// <summary>
        /// On Android the page is dismissed as a modal without animation. Elsewhere a
        /// TabsParentPage opened on its Home tab is pushed.
        /// </summary>
        private async void OnButtonClicked(object sender, System.EventArgs args)
        {
            if(Device.RuntimePlatform == Device.Android)
            {
                await Navigation.PopModalAsync(false);
            }
            else
            {
                await Navigation.PushAsync(new TabsParentPage(TabsParentPage.ETabName.Home));
            }
        }

        /// <summary>
        /// A missing key means the box was never clicked, so the first click stores true. Each
        /// later click inverts the stored bool, which follows the box only if it starts unchecked.
        /// </summary>
        private void OnCheckboxClicked(object sender, System.EventArgs args)
        {
            if (!Application.Current.Properties.ContainsKey("dontShowAgain"))
            {
                Application.Current.Properties["dontShowAgain"] = true;
            }
            else
            {
                Application.Current.Properties["dontShowAgain"] = !(bool)Application.Current.Properties["dontShowAgain"];
            }
        }
    }
}
