/*
 * Builds the home screen's grouped list from two groups: four fixed, localized service rows, and
 * user contacts loaded asynchronously from App.Database. MessagingCenter messages from the App
 * keep the contact group and the fixed rows current when a contact is added or removed or the
 * language changes. The DisplayBottomLine flags are moved so the bottom line sits under the final
 * row: the Add row when there are no contacts, otherwise the last contact. Taps are routed either
 * by item type in ClickCell or by the row's ClassId in Tapped, to ShowAccidentAlert or to
 * ContactPage, PinPage or AddCustomContacts.
 */
using AutoGuide.Classes;
using AutoGuide.Classes.Renderer;
using AutoGuide.Models;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace AutoGuide
{
    public partial class HomePage : ContentPage
    {
        /// <summary>
        /// The ListView's ItemsSource, holding the fixed group first and the contact group second,
        /// so changes inside either group update the list.
        /// </summary>
        private ObservableCollection<GroupedServiceItemModel> grouped { get; set; }
        private GroupedServiceItemModel customServicesGroup;
        /// <summary>
        /// Fixed rows. The last one, the Add row, is the one whose bottom line is switched on and
        /// off.
        /// </summary>
        private GroupedServiceItemModel servicesGroup;

        public HomePage()
        {
            InitializeComponent();

            grouped = new ObservableCollection<GroupedServiceItemModel>();
            servicesGroup = new GroupedServiceItemModel();
            customServicesGroup = new GroupedServiceItemModel();

            servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Accident, ServiceItemType.Accident,"-1",0, false));
            servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Contact, ServiceItemType.Call,"-1",0, false));
            servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Map, ServiceItemType.Map, "-1", 0, false));
            servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Add, ServiceItemType.Add, "-1", 0, true));

            grouped.Add(servicesGroup);

            grouped.Add(customServicesGroup);

            listView.ItemsSource = grouped;
            // GetDataOfTable is async void and is not awaited, so the constructor returns before
            // contacts load, and rows appear later as they are added to the observable group.
            GetDataOfTable();

            // Clears the line on the Add row and on the current last contact, then appends the new
            // contact with the line on, so the line moves to the new end of the list.
            MessagingCenter.Subscribe<App, ServiceItem>(Application.Current, Constants.MESSAGING_CENTER_ADD_CONTACT, (sender, item) =>
            {
                servicesGroup[servicesGroup.Count - 1].DisplayBottomLine = false;

                if (customServicesGroup.Count > 0)
                {
                    customServicesGroup[customServicesGroup.Count - 1].DisplayBottomLine = false;
                }

                customServicesGroup.Add(new ServiceItem(item.Name, ServiceItemType.CustomContact, item.Number, item.ID, true));
            });

            // The line is recomputed even if the item was not found: it goes to the new last
            // contact, or back to the Add row when no contacts remain.
            MessagingCenter.Subscribe<App, ServiceItem>(Application.Current, Constants.MESSAGING_CENTER_REMOVE_CONTACT, (sender, item) =>
            {
                customServicesGroup.Remove(item);

                if (customServicesGroup.Count > 0)
                {
                    customServicesGroup[customServicesGroup.Count - 1].DisplayBottomLine = true;
                }
                else
                {
                    servicesGroup[servicesGroup.Count - 1].DisplayBottomLine = true;
                }
            });

            MessagingCenter.Subscribe<App> (Application.Current, Constants.MESSAGING_CENTER_CHANGE_LANGUAGE,(sender) => 
            {
                // Removes from the highest index down so each index is still valid, which assumes
                // the group holds at least four rows. The rows are then rebuilt with the current
                // Localization strings.
                servicesGroup.RemoveAt(3);
                servicesGroup.RemoveAt(2);
                servicesGroup.RemoveAt(1);
                servicesGroup.RemoveAt(0);

                servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Accident, ServiceItemType.Accident, "-1", 0, false));
                servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Contact, ServiceItemType.Call, "-1", 0, false));
                servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Map, ServiceItemType.Map, "-1", 0, false));
                // The Add row gets its bottom line back only when no contacts follow it.
                servicesGroup.Add(new ServiceItem(Localization.Instance.HomePage_Add, ServiceItemType.Add, "-1", 0, customServicesGroup.Count == 0));
            });

            // An empty back button title means pages pushed from here show no text beside the back
            // arrow.
            NavigationPage.SetBackButtonTitle(this,"");
        }

        /// <summary>
        /// Appends each stored item as a contact row, with the line only on the last, and clears
        /// the Add row's line once any item exists. With two items: contact 0 false, contact 1
        /// true, Add row false. With none, nothing changes and the Add row keeps its line.
        /// </summary>
        private async void GetDataOfTable()
        {
            var items = await App.Database.GetItemsAsync();            
            for (int x = 0; x < items.Count; x++)
            {
                servicesGroup[servicesGroup.Count - 1].DisplayBottomLine = false;
                if (x != items.Count - 1)
                {
                    customServicesGroup.Add(new ServiceItem(items[x].Name, ServiceItemType.CustomContact, items[x].Number, items[x].ID, false));
                }
                else
                {
                    customServicesGroup.Add(new ServiceItem(items[x].Name, ServiceItemType.CustomContact, items[x].Number, items[x].ID, true));
                }
            }
        }

        /// <summary>
        /// Any type not matched, such as Add, reaches the final branch and opens AddCustomContacts
        /// with null, while a CustomContact row passes itself.
        /// </summary>
        private async void ClickCell(ServiceItem item)
        {
            if (item.Type == ServiceItemType.Accident)
            {
                ShowAccidentAlert();
            }
            else if (item.Type == ServiceItemType.Call)
            {
                await Navigation.PushAsync(new ContactPage());
            }
            else if (item.Type == ServiceItemType.Map)
            {
                await Navigation.PushAsync(new PinPage());
            }
            else if (item.Type == ServiceItemType.CustomContact)
            {
                var addPage = new AddCustomContacts(item);
                await Navigation.PushAsync(addPage);
            }
            else
            {
                var addPage = new AddCustomContacts(null);
                await Navigation.PushAsync(addPage);
            }
        }

        /// <summary>
        /// YES is the action sheet's cancel button and NO its destruction button. A null or empty
        /// answer, or any other text, pushes no page.
        /// </summary>
        private async void ShowAccidentAlert()
        {
            string answer = await DisplayActionSheet(Localization.Instance.Accident_AlertTitle, Localization.Instance.YES, Localization.Instance.NO);
            if (! string.IsNullOrEmpty(answer) && answer.Equals(Localization.Instance.YES))
            {
                await Navigation.PushAsync(new InstructionsPage(InstructionsPage.EChoice.Injured));
            }
            else if (! string.IsNullOrEmpty(answer) && answer.Equals(Localization.Instance.NO))
            {
                await Navigation.PushAsync(new MakeChoicePage());
            }
        }

        /// <summary>
        /// The sender must be a StackLayout, or the cast throws. The four fixed ClassId keys clear
        /// contactKey, and any other value is treated as a contact ID.
        /// </summary>
        private async void Tapped(object sender, System.EventArgs e)
        {
            var stackLayout = (StackLayout)sender;
            string ID = stackLayout.ClassId;
            bool contactKey = true;
            switch (ID)
            {
                case ServiceItem.ID_Accident:
                    contactKey = false;
                    ShowAccidentAlert();
                    break;
                case ServiceItem.ID_Call:
                    contactKey = false;
                    await Navigation.PushAsync(new ContactPage());
                    break;
                case ServiceItem.ID_Map:
                    contactKey = false;
                    await Navigation.PushAsync(new PinPage());
                    break;
                case ServiceItem.ID_Add:
                    contactKey = false;
                    var page = new AddCustomContacts(null);
                    await Navigation.PushAsync(page);
                    break;
            }

            if (contactKey)
            {
                // Any ClassId that is not a fixed key must parse as an int and match a loaded
                // contact, otherwise int.Parse throws or contacts[0] fails.
                var contacts = customServicesGroup.Where(x => x.ID == int.Parse(ID)).ToList();
                var secondPage = new AddCustomContacts(contacts[0]);
                await Navigation.PushAsync(secondPage);
            }
        }
    }
}
