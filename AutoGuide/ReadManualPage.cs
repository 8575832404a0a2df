/*
 * Menu with three manual buttons and a settings button. Labels are filled from Localization at
 * construction and again each time the page appears, so a language change shows on return to this
 * page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace AutoGuide
{
    public partial class ReadManualPage : ContentPage
    {
        public ReadManualPage()
        {
            InitializeComponent();
            EuroProtocolLabel.Text = Localization.Instance.EuroProtocol;
            AutoCuvilLabel.Text = Localization.Instance.OMTPL;
            MedicalLabel.Text = Localization.Instance.First_Aid;
            SettingLabel.Text = Localization.Instance.Settings;

            NavigationPage.SetBackButtonTitle(this, "");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            EuroProtocolLabel.Text = Localization.Instance.EuroProtocol;
            AutoCuvilLabel.Text = Localization.Instance.OMTPL;
            MedicalLabel.Text = Localization.Instance.First_Aid;
            SettingLabel.Text = Localization.Instance.Settings;
        }

        /// <summary>
        /// Settings is checked first and returns early. Each manual button builds a file name by
        /// prefixing the stored locale; for example, locale "en" with Manual1 gives
        /// "en_europrotocol.pdf", which ManualPageCS loads.
        /// </summary>
        private async void OnButtonClicked(object sender, EventArgs args)
        {
            if (sender == Settings)
            {
                await Navigation.PushAsync(new SettingsPage());
                return;
            }
            string manualName = "";
            if (sender == Manual1)
            {
                // The "locale" key must already be in Properties, because the dictionary indexer
                // throws KeyNotFoundException otherwise.
                manualName = Xamarin.Forms.Application.Current.Properties["locale"] + "_europrotocol.pdf";
            }
            else if (sender == Manual2)
            {
                manualName = Xamarin.Forms.Application.Current.Properties["locale"] + "_autocivilka.pdf";
            }
            else if (sender == Manual3)
            {
                manualName = Xamarin.Forms.Application.Current.Properties["locale"] + "_accident_aid.pdf";
            }

            var manualPage = new ManualPageCS(manualName);
            await Navigation.PushAsync(manualPage);
        }
    }
}
