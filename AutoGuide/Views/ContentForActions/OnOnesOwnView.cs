/*
 * Lists the twelve OwnView texts in a scrolling column; changeLocalization rebuilds it from
 * Localization.Instance, so calling it after a language switch shows the new texts.
 */
using AutoGuide.Views.Views;

namespace AutoGuide.Views.ContentForActions
{
	/// <summary>
	/// Registering an accident without the police, with the europrotocol.
	/// </summary>
	public class OnOnesOwnView : CustomContentView
	{
		public OnOnesOwnView()
		{
			changeLocalization();
		}

		public override void changeLocalization()
		{
			var l = Localization.Instance;
			// Argument order is display order.
			ShowTexts(
				l.OwnView_Text1,
				l.OwnView_Text2,
				l.OwnView_Text3,
				l.OwnView_Text4,
				l.OwnView_Text5,
				l.OwnView_Text6,
				l.OwnView_Text7,
				l.OwnView_Text8,
				l.OwnView_Text9,
				l.OwnView_Text10,
				l.OwnView_Text11,
				l.OwnView_Text12);
		}
	}
}
