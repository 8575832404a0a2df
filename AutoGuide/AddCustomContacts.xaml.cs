/*
 * Lets the user add a custom contact, or edit one when a ServiceItem is passed in; editing also
 * shows call and remove buttons. The addName and addNumber flags track whether each entry holds
 * real input rather than its placeholder. Focus handlers clear a placeholder and set the flag, and
 * unfocus handlers restore it and clear the flag. Saving checks both flags and a digits-only
 * number, writes the item to App.Database, announces new items through MessagingCenter and returns
 * to the root page. Removal deletes the item and announces that too.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;
using AutoGuide.Models;
using System.Threading.Tasks;
using AutoGuide.Classes;
using AutoGuide.Classes.Renderer;

namespace AutoGuide
{
	public partial class AddCustomContacts : ContentPage
	{
		/// <summary>
		/// True once the matching entry holds user text instead of its placeholder; Save_Clicked
		/// requires both.
		/// </summary>
		bool addName, addNumber;
		ServiceItem service;
		/// <summary>
		/// Set on the first accepted save, so repeated taps while the save and alert are pending do
		/// nothing; this page never resets it.
		/// </summary>
		bool displayAlertSave = false;

		/// <summary>
		/// Only runs InitializeComponent, so no placeholder text is set and both flags stay false.
		/// </summary>
		public AddCustomContacts()
		{
			InitializeComponent();
		}

		public AddCustomContacts(ServiceItem serviceItem = null)
		{
			InitializeComponent();

			// Edit mode: the existing values count as real input, so both flags start true.
			if (serviceItem != null)
			{
				// DETAILS
				addName = true;
				addNumber = true;

				nameTF.Text = serviceItem.Name;
				telephoneNumberTF.Text = serviceItem.Number;

				nameTF.TextColor = AppColors.WhiteGray;
				telephoneNumberTF.TextColor = AppColors.WhiteGray;

				// Kept so Save_Clicked updates this same item instead of creating one, and
				// RemoveService knows what to delete.
				service = serviceItem;

				callButton.BackgroundColor = AppColors.DarkGray;
				callButton.TextColor = AppColors.WhiteGray;
				callButton.FontSize = 26;

				removeButton.FontSize = 26;
				removeButton.TextColor = AppColors.WhiteGray;

				labelAddContact.Text = Localization.Instance.AddCustomButtonsScreen_Title2;
			}
			else
			{
				nameTF.Text = Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder1;
				telephoneNumberTF.Text = Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder2;

				nameTF.TextColor = AppColors.DarkGray;
				telephoneNumberTF.TextColor = AppColors.DarkGray;

				callButton.IsVisible = false;
				removeButton.IsVisible = false;

				// Besides being hidden, the call and remove buttons are taken out of the layout
				// altogether in add mode.
				stackLayout.Children.Remove(removeButton);
				stackLayout.Children.Remove(callButton);

				labelAddContact.Text = Localization.Instance.AddCustomButtonsScreen_Title1;
			}

			labelAddContact.TextColor = AppColors.WhiteGray;

			if (Device.RuntimePlatform == "Android")
			{
				nameTF.BackgroundColor = Color.Transparent;
				telephoneNumberTF.BackgroundColor = Color.Transparent;
			}
			else
			{
				nameTF.BackgroundColor = AppColors.Black;
				telephoneNumberTF.BackgroundColor = AppColors.Black;
			}

			saveButton.BackgroundColor = AppColors.DarkGray;
			saveButton.TextColor = AppColors.WhiteGray;
			nameTF.Completed += delegate
			{
				telephoneNumberTF.Focus();
			};

			saveButton.FontSize = 26;

			telephoneNumberTF.Keyboard = Keyboard.Numeric;
		}

		/// <summary>
		/// Clears the placeholder only when the entry still shows it exactly, so typed text is
		/// kept; any sender other than nameTF is treated as the number entry.
		/// </summary>
		private void Handle_Focused(object sender, FocusEventArgs e)
		{
			RoundedEntry editor = (RoundedEntry)sender;

			if (editor == nameTF)
			{
				// name
				if (editor.Text.Equals(Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder1))
				{
					// The clearing and the flag change are posted to the main thread rather than
					// run inside this handler.
					Device.BeginInvokeOnMainThread(() =>
					{
						editor.TextColor = AppColors.WhiteGray;
						editor.Text = "";
						addName = true;
					});
				}

			}
			else
			{
				// phone
				if (editor.Text.Equals(Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder2))
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						editor.TextColor = AppColors.WhiteGray;
						editor.Text = "";
						addNumber = true;
					});
				}

			}
		}

		private void Handle_Unfocused(object sender, FocusEventArgs e)
		{
			RoundedEntry s = (RoundedEntry)sender;

			// An emptied entry gets its placeholder back and its flag cleared, so Save_Clicked
			// will reject it.
			if (s.Text.Equals(""))
			{
				s.TextColor = AppColors.DarkGray;

				if (s == nameTF)
				{
					addName = false;
					s.Text = Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder1;
				}
				else
				{
					addNumber = false;
					s.Text = Localization.Instance.AddCustomButtonsScreen_TextFieldPlaceHolder2;
				}
			}
		}

		async void Save_Clicked(object sender, EventArgs e)
		{
			// The flags decide validity, not just non-empty text, because placeholder text is
			// itself non-empty.
			if (!String.IsNullOrEmpty(nameTF.Text) && !String.IsNullOrEmpty(telephoneNumberTF.Text) && addName && addNumber)
			{
				// Accepts one or more digits and nothing else, so "0123" passes while "+44 12"
				// fails.
				if (Regex.IsMatch(telephoneNumberTF.Text, @"^\d+$"))
				{
					if (!displayAlertSave)
					{
						displayAlertSave = true;

						// Records whether the item already existed, since service is non-null
						// after the next step either way.
						bool updateService = false;

						if (service != null)
						{
							service.Name = nameTF.Text;
							service.Number = telephoneNumberTF.Text;
							updateService = true;
						}
						else
						{
							service = new ServiceItem(nameTF.Text, ServiceItemType.CustomContact, telephoneNumberTF.Text, 0, false);
						}

						await App.Database.SaveItemAsync(service);

						// Only new contacts are announced; an edit changes the ServiceItem that
						// was passed to the constructor.
						if (!updateService)
						{
							MessagingCenter.Send(((App)Xamarin.Forms.Application.Current), Constants.MESSAGING_CENTER_ADD_CONTACT, service);
						}

						await ShowMessageAsync("", Localization.Instance.AddCustomButtonsScreen_AlertError_SuccessSave, Localization.Instance.Alert_OK, async () =>
						{
							await Navigation.PopToRootAsync();
						});
					}
				}
				else
				{
					await DisplayAlert("", Localization.Instance.Add_Custom_Contact_Page, Localization.Instance.Alert_OK);
				}
			}
			else
			{
				await DisplayAlert("", Localization.Instance.AddCustomButtonsScreen_AlertError_NotFullInfo , Localization.Instance.Alert_OK);
			}
		}

		void Call_Clicked(object sender, EventArgs e)
		{
			string number = telephoneNumberTF.Text;

			var service = DependencyService.Get<IDialer>();
			if (service != null)
			{
				service.Dial(number);
			}
		}

		/// <summary>
		/// Strips spaces from the number only while addNumber marks it as real input. The
		/// reassignment fires this handler again, but the text then has no spaces and stays the
		/// same.
		/// </summary>
		void Handle_TextChanged(object sender, TextChangedEventArgs e)
		{
			Entry entry = (Entry)sender;

			if (telephoneNumberTF == entry && addNumber)
			{
				entry.Text = entry.Text.Replace(" ", "");
			}

			if (Device.RuntimePlatform == "Android")
			{
				// Character limit workaround for Android, where the custom entry limit does not work
				if (entry.Text.Length > Constants.MAX_LENGTH_OF_TF)
				{
					// The handler is detached while the old text is restored, so that assignment
					// does not re-enter it. Typing one character past MAX_LENGTH_OF_TF puts back
					// the text from before that keystroke.
					entry.TextChanged -= Handle_TextChanged;

					// Update text
					entry.Text = e.OldTextValue;

					// Bring the event back
					entry.TextChanged += Handle_TextChanged;
				}
			}
		}

		/// <summary>
		/// Waits for the alert to be dismissed, then runs the callback if one was given.
		/// </summary>
		async Task ShowMessageAsync(string message, string title, string buttonText, Action afterHideCallback)
		{
			await DisplayAlert(title, message, buttonText);

			if (afterHideCallback != null)
				afterHideCallback();
		}

		/// <summary>
		/// Only a yes answer deletes the contact and returns to the root page.
		/// </summary>
		async void ShowRemoveAlert(object sender, EventArgs args)
		{
			var response = await DisplayAlert("", Localization.Instance.AddCustomButtonsScreen_Alert_Remove_Contact, Localization.Instance.YES, Localization.Instance.NO);

			if (response)
			{
				RemoveService(sender, args);

				await Navigation.PopToRootAsync();
			}
		}

		/// <summary>
		/// Deletes service from the database and sends it with the remove message.
		/// </summary>
		void RemoveService(object sender, EventArgs args)
		{
			App.Database.DeleteItemAsync(service);
			MessagingCenter.Send(((App)Xamarin.Forms.Application.Current), Constants.MESSAGING_CENTER_REMOVE_CONTACT, service);
		}
	}
}
