// Stands in for Xamarin.Forms.Maps: a Map view that keeps its last region, and a Geocoder naming the nearest town of a small table.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms.Maps
{
	public struct Position
	{
		/// <summary>
		/// Keeps latitude and longitude as given, unlike Xamarin.Forms.Maps, which clamps them to
		/// ±90 and ±180.
		/// </summary>
		public Position(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}

	public struct Distance
	{
		public Distance(double meters)
		{
			Meters = meters;
		}

		public double Meters { get; }

		public static Distance FromMiles(double miles)
		{
			return new Distance(miles * 1609.344);
		}
	}

	public sealed class MapSpan
	{
		public MapSpan(Position center, Distance radius)
		{
			Center = center;
			Radius = radius;
		}

		public Position Center { get; }
		public Distance Radius { get; }

		public static MapSpan FromCenterAndRadius(Position center, Distance radius)
		{
			return new MapSpan(center, radius);
		}
	}

	public class Map : View
	{
		public bool IsShowingUser { get; set; }

		/// <summary>The region the map was last asked to show.</summary>
		public MapSpan LastMoveToRegion { get; private set; }

		public void MoveToRegion(MapSpan mapSpan)
		{
			LastMoveToRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
		}
	}

	public class Geocoder
	{
		static readonly (string Name, double Lat, double Lon)[] towns =
		{
			("Kyiv, Ukraine", 50.4501, 30.5234),
			("Lviv, Ukraine", 49.8397, 24.0297),
			("Odesa, Ukraine", 46.4825, 30.7233),
			("Kharkiv, Ukraine", 49.9935, 36.2304),
			("Dnipro, Ukraine", 48.4647, 35.0462),
			("Vinnytsia, Ukraine", 49.2331, 28.4682),
			("Uman, Ukraine", 48.7484, 30.2218),
		};

		/// <summary>Answers the nearest town of the table.</summary>
		public Task<IEnumerable<string>> GetAddressesForPositionAsync(Position position)
		{
			double k = Math.Cos(position.Latitude * Math.PI / 180);
			// Always one name: the row with the smallest distance, with longitude gaps scaled by
			// k, the cosine of the latitude.
			var nearest = towns.OrderBy(t => Math.Pow(t.Lat - position.Latitude, 2) + Math.Pow((t.Lon - position.Longitude) * k, 2)).First();
			return Task.FromResult<IEnumerable<string>>(new[] { nearest.Name });
		}
	}
}
