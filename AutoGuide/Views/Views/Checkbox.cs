/*
 * A tappable checkbox built from two labels: one shows the glyph for Checked and one shows Text,
 * and the bindable properties' change callbacks update both.
 */
using System;
using Xamarin.Forms;

namespace AutoGuide.Views.Views
{
	/// <summary>
	/// A box and its text. A tap toggles Checked and then raises Clicked with the Checkbox as sender;
	/// setting Checked from code raises nothing.
	/// </summary>
	public class Checkbox : ContentView
	{
		/// <summary>
		/// Nullable, but only true draws ☑, so null and false both show ☐. The callback fires only
		/// when the value changes, so setting the same value redraws nothing.
		/// </summary>
		public static readonly BindableProperty CheckedProperty = BindableProperty.Create(nameof(Checked), typeof(bool?), typeof(Checkbox), (bool?)false,
			propertyChanged: (b, o, n) => ((Checkbox)b).box.Text = (bool?)n == true ? "☑" : "☐");

		public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Checkbox), null,
			propertyChanged: (b, o, n) => ((Checkbox)b).TextContainer.Text = (string)n);

		readonly Label box = new Label { Text = "☐", FontSize = 24, TextColor = Color.White, VerticalTextAlignment = TextAlignment.Center };

		public event EventHandler Clicked;

		public Checkbox()
		{
			TextContainer = new Label { TextColor = Color.White, VerticalTextAlignment = TextAlignment.Center, Margin = new Thickness(10, 0, 0, 0) };
			Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { box, TextContainer } };

			var tap = new TapGestureRecognizer();
			tap.Tapped += (s, e) =>
			{
				// From null, !Checked is still null, so a tap leaves the box ☐ while still raising
				// Clicked; from false or true it flips.
				Checked = !Checked;
				Clicked?.Invoke(this, EventArgs.Empty);
			};
			GestureRecognizers.Add(tap);
		}

		public bool? Checked
		{
			get { return (bool?)GetValue(CheckedProperty); }
			set { SetValue(CheckedProperty, value); }
		}

		public string Text
		{
			get { return (string)GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		/// <summary>The label that shows Text.</summary>
		public Label TextContainer { get; }

		public void setTextLeftMargin(int margin)
		{
			TextContainer.Margin = new Thickness(margin, 0, 0, 0);
		}
	}
}
