using Xamarin.Forms;

namespace AutoGuide.Views.Views
{
	/// <summary>
	/// Shows the document named by Uri; the platform renderer draws it.
	/// </summary>
	public class CustomWebView : View
	{
		public static readonly BindableProperty UriProperty = BindableProperty.Create(nameof(Uri), typeof(string), typeof(CustomWebView), default(string));

		public string Uri
		{
			get { return (string)GetValue(UriProperty); }
			set { SetValue(UriProperty, value); }
		}
	}
}
