/*
 * Device types for an action event, numbered from 0 to 6.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventRUMDeviceRUMDeviceType : long {
		Mobile = 0,
		Desktop = 1,
		Tablet = 2,
		Tv = 3,
		GamingConsole = 4,
		Bot = 5,
		Other = 6
	}
}
