/*
 * Describes one service entry (a call, accident, map, add or custom contact item) stored as a
 * SQLite row with an auto-incrementing key and bound to views through change notification on Name
 * and DisplayBottomLine. The full constructor picks the icon name and Special_ID from the item
 * type, so each non-custom type gets a fixed icon and a fixed Special_ID. Custom contacts instead
 * take their Special_ID from the numeric ID. Item kinds can be recognised by comparing Special_ID
 * with the ID_ constants.
 */
using SQLite;
using System;
using System.ComponentModel;

namespace AutoGuide.Models
{
    public class ServiceItem : INotifyPropertyChanged
    {

        #region SpecialID 
        public const string ID_Accident = "accident";
        public const string ID_Call = "call";
        public const string ID_Map = "map";
        public const string ID_Add = "add";
        #endregion
        /// <summary>
        /// Stays 0 unless the constructor receives a non-zero getID.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public string Special_ID { get; set; }
        public string Number { get; set; }
        public string Icon { get; set; }
        public ServiceItemType Type { get; set; }
		public string _name { get; set; }
		public bool _displayBottomLine { get; set; }
		public bool DisplayBottomLine
		{
			get { return _displayBottomLine; }
			set
			{
				_displayBottomLine = value;
				OnPropertyChanged("DisplayBottomLine");
			}
		}

		public String Name
		{
			get { return _name; }
			set
			{
				_name = value;
				OnPropertyChanged("Name");
			}
		}

        /// <summary>
        /// This parameterless constructor lets SQLite create instances when reading rows; it leaves
        /// every property at its default.
        /// </summary>
        public ServiceItem()
        {
            
        }

        /// <summary>
        /// The defaults "-1" and 0 act as "not given": with them, Number stays null and ID stays 0.
        /// </summary>
        public ServiceItem(string getName, ServiceItemType getType, string getNumber = "-1", int getID = 0, bool displayBottomLine = false)
        {
            if (getID != 0) this.ID = getID;
            if (getNumber != "-1") this.Number = getNumber;
			_name = getName;
			Name = _name;
            Type = getType;
			DisplayBottomLine = displayBottomLine;
            switch (getType)
            {
                case ServiceItemType.Call:
                    {
                        Icon = "call_icon_static";
                        Special_ID = ID_Call;
                        break;
                    }
                case ServiceItemType.Accident:
                    {
                        Icon = "accident_icon_static";
                        Special_ID = ID_Accident;
                        break;
                    }
                case ServiceItemType.Map:
                    {
                        Icon = "marker";
                        Special_ID = ID_Map;
                        break;
                    }

                case ServiceItemType.CustomContact:
                    {
                        Icon = "all_contact";
                        // This uses the ID as already set above, so a custom contact built without
                        // getID gets the Special_ID "0".
                        this.Special_ID = Convert.ToString(this.ID);
                        break;
                    }
                    case ServiceItemType.Add:
                    {
                        Icon = "add_contact";
                        Special_ID = ID_Add;
                        break;
                    }
                    // Any other type leaves Icon and Special_ID null.
                    default:break;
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
    }
}
