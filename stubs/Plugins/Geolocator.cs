// Stands in for Plugin.Geolocator: the location is the position set here; none set means location is off.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
	public class Position
	{
		public Position(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}
}

namespace Plugin.Geolocator
{
	public static class CrossGeolocator
	{
		public static GeolocatorImplementation Current { get; } = new GeolocatorImplementation();
	}

	public class GeolocatorImplementation
	{
		/// <summary>The device's position; null when location is off.</summary>
		public Position Location { get; set; }

		public bool IsGeolocationAvailable => true;

		public bool IsGeolocationEnabled => Location != null;

		public double DesiredAccuracy { get; set; }

		public Task<Position> GetPositionAsync(TimeSpan? timeout = null, CancellationToken? token = null, bool includeHeading = false)
		{
			var location = Location;
			if (location == null)
				throw new InvalidOperationException("Location is off.");
			return Task.FromResult(location);
		}
	}
}
