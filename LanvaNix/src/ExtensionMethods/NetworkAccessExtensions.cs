/*
 * Treats only full internet access as online; constrained or local-only access gives false.
 */
using Microsoft.Maui.Networking;

namespace LanvaNix.ExtensionMethods
{
    public static class NetworkAccessExtensions
    {
        public static bool IsConnectedToInternet(this NetworkAccess networkAccess)
        {
            return networkAccess == NetworkAccess.Internet;
        }
    }
}
