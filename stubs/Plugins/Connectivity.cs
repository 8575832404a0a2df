// Stands in for Plugin.Connectivity: connected when one of the machine's own network interfaces is up and not loopback.
using System.Linq;
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
	public static class CrossConnectivity
	{
		public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
	}

	public class ConnectivityImplementation
	{
		/// <summary>When set, answers instead of the machine's interfaces (the plugin offers no other way to cut the network).</summary>
		public bool? ConnectedOverride { get; set; }

		public bool IsConnected => ConnectedOverride ?? NetworkInterface.GetAllNetworkInterfaces().Any(n =>
			n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
	}
}
