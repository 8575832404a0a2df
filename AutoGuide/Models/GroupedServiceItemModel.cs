/*
 * Observable list of ServiceItem objects, built empty or seeded from a sequence, with no members
 * of its own.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;

using AutoGuide.Models;

namespace AutoGuide.Models
{
	public class GroupedServiceItemModel : ObservableCollection<ServiceItem>
	{
		public GroupedServiceItemModel() : base()
		{
		}

		public GroupedServiceItemModel(IEnumerable<ServiceItem> collection) : base(collection)
		{
		}
	}
}
