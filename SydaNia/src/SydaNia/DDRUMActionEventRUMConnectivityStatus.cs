/*
 * Connectivity status values: Connected is 0, NotConnected is 1, and Maybe is 2.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventRUMConnectivityStatus : long {
		Connected = 0,
		NotConnected = 1,
		Maybe = 2
	}
}
