// Stand-in for MAUI Essentials' iOS Connectivity: reads this machine's network interfaces.
using System.Net.NetworkInformation;
using Microsoft.Maui.Networking;

namespace Maui.iOS.Essentials;

public sealed class HostConnectivity : IConnectivity
{
    public HostConnectivity()
    {
        NetworkChange.NetworkAvailabilityChanged += (_, _) =>
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(NetworkAccess, ConnectionProfiles));
    }

    public IEnumerable<ConnectionProfile> ConnectionProfiles =>
        Up().Select(n => n.NetworkInterfaceType switch
        {
            NetworkInterfaceType.Wireless80211 => ConnectionProfile.WiFi,
            NetworkInterfaceType.Ethernet or NetworkInterfaceType.GigabitEthernet => ConnectionProfile.Ethernet,
            _ => ConnectionProfile.Unknown,
        }).Distinct().ToArray();

    // An interface that is up and not loopback counts as the internet, as iOS reports a reachable route.
    public NetworkAccess NetworkAccess => Up().Any() ? NetworkAccess.Internet : NetworkAccess.None;

    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

    static IEnumerable<NetworkInterface> Up()
    {
        try
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToArray();
        }
        catch (NetworkInformationException)
        {
            return Array.Empty<NetworkInterface>();
        }
    }
}
