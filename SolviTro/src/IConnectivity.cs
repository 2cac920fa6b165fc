using Microsoft.Maui.Networking;

namespace SolviTro
{
    /// <summary>
    /// The SDK's view of the network: Internet or None (ConnectivityProxy folds the platform states).
    /// </summary>
    public interface IConnectivity
    {
        NetworkAccess NetworkAccess { get; set; }
    }
}
