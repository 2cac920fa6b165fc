/*
 * Session types, with User at 0 followed by two test kinds.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventSessionRUMSessionType : long {
		User = 0,
		Synthetics = 1,
		CiTest = 2
	}
}
