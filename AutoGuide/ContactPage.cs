/*
 * Shows three localized labels and, when a button is clicked, picks a fixed number by comparing
 * the sender with the Emergency, Police and Rescuers buttons, then passes it to the platform
 * IDialer obtained from DependencyService. The title is set in the constructor only on iOS, but
 * OnAppearing sets it on every platform each time the page shows.
 */
using AutoGuide.Classes;
using System;
using Xamarin.Forms;

namespace AutoGuide
{
    public partial class ContactPage : ContentPage
    {
        public ContactPage()
        {
            InitializeComponent();

            Contact_Police_Label.Text = Localization.Instance.Contact_Police;
            Contact_Rescuers_Label.Text = Localization.Instance.Contact_Rescuers;
            Contact_Emergency_Label.Text = Localization.Instance.Contact_Emergency;

            if (Device.RuntimePlatform == Device.iOS)
            {
                Title = Localization.Instance.Contact_Page_Title;
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            Title = Localization.Instance.Contact_Page_Title;
        }

        private void OnButtonClicked(object sender, EventArgs args)
        {
            string number = "";
            if (sender == Emergency)
            {
                number = "103";
            }
            else if (sender == Police)
            {
                number = "102";
            }
            else if (sender == Rescuers)
            {
                number = "112";
            }
            // DependencyService.Get returns null when no platform implementation of IDialer is
            // registered, so the check skips dialing instead of throwing.
            IDialer dialer = DependencyService.Get<IDialer>();
            if (dialer != null)
                dialer.Dial(number);
        }
    }
}
