/*
 * Represents one selectable language entry for a bound list: a display name, an image, a language
 * type and a background colour that views follow through change notification. SetColors switches
 * that colour between the selection colour and black, and the static getLanguageForLocalization
 * maps a language type to a localization language constant.
 */
using AutoGuide.Classes;
using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace AutoGuide.Models
{
    public class LangViewModel : INotifyPropertyChanged
    {
        public enum LanguagesType
        {
            /// <summary>
            /// Explicit values fix each member's integer, so UA casts to and from 0, RU to 1 and EN
            /// to 2.
            /// </summary>
            UA = 0, RU = 1, EN = 2
        }
        public string Name { get; set; }
        public LanguagesType Type { get; set; }
        public string Image { get; set; }

        /// <summary>
        /// Assigning this directly raises no PropertyChanged event; bound views see colour changes
        /// only when they go through BackgroundColor.
        /// </summary>
        public Color _backgroundColor { get; set; }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set
            {
                _backgroundColor = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("BackgroundColor"));
            }
        }
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// On property changed notification
		/// </summary>
		/// <param name="propertyName">Name.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Passing true applies AppColors.SelectLanguageColor and false applies black; both go
		/// through BackgroundColor so the bound view is notified.
		/// </summary>
		public void SetColors(bool isSelected)
        {
            if (isSelected)
            {
                this.BackgroundColor = AppColors.SelectLanguageColor;
            }
            else
            {
                this.BackgroundColor = Color.Black;
            }
        }

        public static string getLanguageForLocalization(LanguagesType type)
        {
            switch (type)
            {
                case LanguagesType.RU:
                    {
                        return Constants.Languages.Russian;
                    }
                case LanguagesType.UA:
                    {
                        return Constants.Languages.Ukrainian;
                    }
                case LanguagesType.EN:
                    {
                        return Constants.Languages.English;
                    }
                // Any integer cast to LanguagesType outside 0–2 lands here and falls back to
                // English.
                default:
                    return Constants.Languages.English;
            }
        }
    }
}
