/*
 * Connectivity interfaces, numbered 0 to 9, where None (0) and InterfacesNone (9) are separate
 * values.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventRUMConnectivityInterfaces : long {
		None = 0,
		Bluetooth = 1,
		Cellular = 2,
		Ethernet = 3,
		Wifi = 4,
		Wimax = 5,
		Mixed = 6,
		Other = 7,
		Unknown = 8,
		InterfacesNone = 9
	}
}
