/*
 * Five service item kinds: accident, call, map, custom contact, add.
 */
namespace AutoGuide.Models
{
	public enum ServiceItemType
	{
		Accident,
		Call,
		Map,
		CustomContact,
		Add
	}
}
