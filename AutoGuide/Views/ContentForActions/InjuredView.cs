using AutoGuide.Views.Views;

namespace AutoGuide.Views.ContentForActions
{
	/// <summary>
	/// What to do after an accident with injured people. InjuredView_Text1 is the page title, so the texts start at 2.
	/// </summary>
	public class InjuredView : CustomContentView
	{
		public InjuredView()
		{
			changeLocalization();
		}

		public override void changeLocalization()
		{
			var l = Localization.Instance;
			ShowTexts(
				l.InjuredView_Text2,
				l.InjuredView_Text3,
				l.InjuredView_Text4,
				l.InjuredView_Text5,
				l.InjuredView_Text6,
				l.InjuredView_Text7,
				l.InjuredView_Text8,
				l.InjuredView_Text9,
				l.InjuredView_Text10,
				l.InjuredView_Text11);
		}
	}
}
