/*
 * Holds every piece of user-facing text for one language as plain string properties, filled by
 * JSON deserialization (SettingsPage does this with JsonConvert.DeserializeObject<Localization>)
 * from an embedded per-language resource. Each property is looked up by a key of the same name in
 * that JSON. A key missing from the resource leaves its property null. The static Instance is the
 * shared copy that pages read their labels from.
 */
using Newtonsoft.Json;

namespace AutoGuide
{
    public class Localization
    {
        /// <summary>
        /// Holds the active language's strings. SettingsPage swaps in a newly deserialized object
        /// on each language selection, so code that keeps a reference to an older object keeps
        /// showing the old language. It should read through Instance when it needs the current
        /// text.
        /// </summary>
        public static Localization Instance;

        /// <summary>
        /// Property names double as the JSON keys. Renaming one without changing every language
        /// resource leaves that text null after deserialization.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Two text blocks and the opt-out hint for the introduction page.
        /// </summary>
        public string IntroductionPage_Text1 { get; set; }
        public string IntroductionPage_Text2 { get; set; }
        public string IntroductionPage_CheckBoxHint { get; set; }

        /// <summary>
        /// Captions for the home page tiles, including the user-defined contact entry and the add
        /// action.
        /// </summary>
        public string HomePage_Accident { get; set; }
        public string HomePage_Map { get; set; }
        public string HomePage_Contact { get; set; }
        public string HomePage_Custom_Contact { get; set; }
        public string HomePage_Add { get; set; }

        /// <summary>
        /// Title of the accident alert and labels for the predefined emergency, police and rescuer
        /// contacts.
        /// </summary>
        public string Accident_AlertTitle { get; set; }
        public string Contact_Emergency { get; set; }
        public string Contact_Police { get; set; }
        public string Contact_Rescuers { get; set; }

        /// <summary>
        /// Generic answer labels. Json.NET matches keys case-insensitively by default, so the JSON
        /// keys need not be upper-case.
        /// </summary>
        public string YES { get; set; }
        public string NO { get; set; }

        public string EuroProtocol { get; set; }
        public string OMTPL { get; set; }

        public string First_Aid { get; set; }

        /// <summary>
        /// Settings_CheckBoxHint_Text is reapplied to the settings checkbox after every language
        /// change.
        /// </summary>
        public string Settings { get; set; }
        public string Settings_CheckBoxHint_Text { get; set; }
        /// <summary>
        /// Numbered texts and two buttons for the choice screen. The numbers only order the texts
        /// and carry no other meaning here.
        /// </summary>
        public string MakeChoise_Text1 { get; set; }
        public string MakeChoise_Text2 { get; set; }
        public string MakeChoise_Text3 { get; set; }
        public string MakeChoise_Text4 { get; set; }
        public string MakeChoise_Text5 { get; set; }
        public string MakeChoise_Btn1 { get; set; }
        public string MakeChoise_Btn2 { get; set; }
        public string Instructions_Text1 { get; set; }
        public string Instructions_Text2 { get; set; }
        /// <summary>
        /// InjuredView's numbering is interleaved: after Text3 come Btn1 and Btn2, then Text4
        /// onward. A text's number does not show where it sits among the buttons.
        /// </summary>
        public string InjuredView_Text1 { get; set; }
        public string InjuredView_Text2 { get; set; }
        public string InjuredView_Text3 { get; set; }
        public string InjuredView_Btn1 { get; set; }
        public string InjuredView_Btn2 { get; set; }
        public string InjuredView_Text4 { get; set; }
        public string InjuredView_Text5 { get; set; }
        public string InjuredView_Text6 { get; set; }
        public string InjuredView_Text7 { get; set; }
        public string InjuredView_Text8 { get; set; }
        public string InjuredView_Text9 { get; set; }
        public string InjuredView_Text10 { get; set; }
        public string InjuredView_Text11 { get; set; }
        public string InjuredView_Text12 { get; set; }
        public string InjuredView_Text13 { get; set; }
        public string InjuredView_Text14 { get; set; }
        public string InjuredView_Text15 { get; set; }
        public string InjuredView_Text16 { get; set; }
        public string InjuredView_Text17 { get; set; }
        public string InjuredView_Text18 { get; set; }
        public string InjuredView_Text19 { get; set; }
        public string InjuredView_Text20 { get; set; }
        public string InjuredView_Text21 { get; set; }
        public string InjuredView_Text22 { get; set; }
        public string InjuredView_Text23 { get; set; }
        public string InjuredView_Text24 { get; set; }
        public string InjuredView_Text25 { get; set; }
        /// <summary>
        /// OwnView texts 1 to 26 plus a single button.
        /// </summary>
        public string OwnView_Text1 { get; set; }
        public string OwnView_Text2 { get; set; }
        public string OwnView_Text3 { get; set; }
        public string OwnView_Text4 { get; set; }
        public string OwnView_Text5 { get; set; }
        public string OwnView_Text6 { get; set; }
        public string OwnView_Text7 { get; set; }
        public string OwnView_Text8 { get; set; }
        public string OwnView_Text9 { get; set; }
        public string OwnView_Text10 { get; set; }
        public string OwnView_Text11 { get; set; }
        public string OwnView_Text12 { get; set; }
        public string OwnView_Text13 { get; set; }
        public string OwnView_Text14 { get; set; }
        public string OwnView_Text15 { get; set; }
        public string OwnView_Text16 { get; set; }
        public string OwnView_Text17 { get; set; }
        public string OwnView_Text18 { get; set; }
        public string OwnView_Text19 { get; set; }
        public string OwnView_Text20 { get; set; }
        public string OwnView_Text21 { get; set; }
        public string OwnView_Text22 { get; set; }
        public string OwnView_Text23 { get; set; }
        public string OwnView_Text24 { get; set; }
        public string OwnView_Text25 { get; set; }
        public string OwnView_Text26 { get; set; }
        public string OwnView_Btn1 { get; set; }
        /// <summary>
        /// WithPoliceView texts 1 to 10 plus a single button.
        /// </summary>
        public string WithPoliceView_Text1 { get; set; }
        public string WithPoliceView_Text2 { get; set; }
        public string WithPoliceView_Text3 { get; set; }
        public string WithPoliceView_Text4 { get; set; }
        public string WithPoliceView_Text5 { get; set; }
        public string WithPoliceView_Text6 { get; set; }
        public string WithPoliceView_Text7 { get; set; }
        public string WithPoliceView_Text8 { get; set; }
        public string WithPoliceView_Text9 { get; set; }
        public string WithPoliceView_Text10 { get; set; }
        public string WithPoliceView_Btn1 { get; set; }
       
        /// <summary>
        /// Titles, input placeholders and button captions for the screen that adds custom contact
        /// buttons.
        /// </summary>
        public string AddCustomButtonsScreen_Title1 { get; set; }
        public string AddCustomButtonsScreen_Title2 { get; set; }
        public string AddCustomButtonsScreen_TextFieldPlaceHolder1 { get; set; }
        public string AddCustomButtonsScreen_TextFieldPlaceHolder2 { get; set; }
        public string AddCustomButtonsScreen_Btn1 { get; set; }
        public string AddCustomButtonsScreen_Btn2 { get; set; }
        public string AddCustomButtonsScreen_Btn3 { get; set; }

        /// <summary>
        /// Error and confirmation messages shown when a custom contact is saved with incomplete
        /// data or saved successfully.
        /// </summary>
        public string AddCustomButtonsScreen_AlertError_NotFullInfo { get; set; }
        public string AddCustomButtonsScreen_AlertError_SuccessSave { get; set; }

        /// <summary>
        /// Alert_OK and Alert_Cancel are shared button captions, not tied to one screen.
        /// </summary>
        public string Alert_OK { get; set; }
        public string AddCustomButtonsScreen_Alert_Remove_Contact { get; set; }

        /// <summary>
        /// Map screen alerts about location permission, turning location on, a denied permission,
        /// and missing internet.
        /// </summary>
        public string MapScreen_Permession_Alert { get; set; }
        public string Alert_Cancel { get; set; }
        public string MapScreen_Turn_Location_Alert { get; set; }
        public string MapScreen_Permession_IsDenied { get; set; }
        public string Alert_Check_Internet { get; set; }

        /// <summary>
        /// Display names for the language list. SettingsPage reads them once when it is
        /// constructed, so the list keeps the names of the language that was active at that moment.
        /// </summary>
        public string Settings_English { get; set; }
        public string Settings_Ukrainian { get; set; }
        public string Settings_Russian { get; set; }

        /// <summary>
        /// Titles for accident screens without victims, in general and for the user's own case.
        /// </summary>
        public string Accidents_No_Victims_Title { get; set; }
        public string Accidents_No_Victims_Self_Title { get; set; }

        public string Contact_Page_Title { get; set; }
        public string Map_Title { get; set; }

        /// <summary>
        /// Message shown when a call from the contact page does not work, and the title of the
        /// custom-contact page.
        /// </summary>
        public string ContactPage_Alert_Not_Work_Call { get; set; }
        public string Add_Custom_Contact_Page { get; set; }
    }
}
