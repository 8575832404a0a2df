/*
 * Shows the ten WithPoliceView texts in a scrolling column; each changeLocalization call replaces
 * the column with texts read afresh from Localization.Instance.
 */
using AutoGuide.Views.Views;

namespace AutoGuide.Views.ContentForActions
{
	/// <summary>
	/// Registering an accident with the police.
	/// </summary>
	public class WithPoliceView : CustomContentView
	{
		public WithPoliceView()
		{
			// Fills the view at construction, before any language change.
			changeLocalization();
		}

		public override void changeLocalization()
		{
			var l = Localization.Instance;
			ShowTexts(
				l.WithPoliceView_Text1,
				l.WithPoliceView_Text2,
				l.WithPoliceView_Text3,
				l.WithPoliceView_Text4,
				l.WithPoliceView_Text5,
				l.WithPoliceView_Text6,
				l.WithPoliceView_Text7,
				l.WithPoliceView_Text8,
				l.WithPoliceView_Text9,
				l.WithPoliceView_Text10);
		}
	}
}
