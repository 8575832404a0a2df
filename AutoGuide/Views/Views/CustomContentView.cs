using Xamarin.Forms;

namespace AutoGuide.Views.Views
{
	/// <summary>
	/// A view whose texts come from Localization.Instance; changeLocalization reloads them.
	/// </summary>
	public class CustomContentView : ContentView
	{
		public virtual void changeLocalization()
		{
		}

		/// <summary>
		/// Shows the texts one under another in a scrolling column, replacing what was there.
		/// </summary>
		protected void ShowTexts(params string[] texts)
		{
			var column = new StackLayout { Padding = new Thickness(15, 10), Spacing = 12 };
			foreach (var text in texts)
				column.Children.Add(new Label { Text = text, TextColor = Color.Silver, FontSize = 17 });
			Content = new ScrollView { Content = column };
		}
	}
}
