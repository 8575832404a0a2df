/*
 * Full-screen page holding a CustomWebView whose Uri is the given manual name, inside a
 * zero-padded StackLayout.
 */
using AutoGuide.Views.Views;
using Xamarin.Forms;

namespace AutoGuide
{
    public class ManualPageCS : ContentPage
    {
        public ManualPageCS(string manualName)
        {
            Padding = new Thickness(0, 0, 0, 0);

            StackLayout stackLayout = new StackLayout();
            // FillAndExpand on both axes lets the web view take all the space the layout gives it.
            stackLayout.Children.Add(new CustomWebView
            {
                Uri = manualName,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            });

            this.Content = stackLayout;
        }
    }
}
