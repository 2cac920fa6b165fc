/*
 * Adapts the MAUI static Connectivity API to IConnectivity and reports only Internet or None,
 * through a shared instance whose property can be reassigned.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Security;
using static System.Net.HttpStatusCode;
using Microsoft.Maui.Networking;

namespace SolviTro;

public class ConnectivityProxy : IConnectivity
{
    private static readonly ConnectivityProxy instance = new ConnectivityProxy();
    public static ConnectivityProxy sharedInstance { get; set; } = instance;

    public ConnectivityProxy() { }

    NetworkAccess IConnectivity.NetworkAccess { 
         get {
            // ConstrainedInternet counts as full Internet, and every other level, such as Local or
            // Unknown, is reported as None.
            if (Connectivity.NetworkAccess == Microsoft.Maui.Networking.NetworkAccess.Internet || Connectivity.NetworkAccess == Microsoft.Maui.Networking.NetworkAccess.ConstrainedInternet)
            {
                return NetworkAccess.Internet;
            }
            else
            {
                return NetworkAccess.None;
            }
         }
         set => throw new NotSupportedException();
        }
}
