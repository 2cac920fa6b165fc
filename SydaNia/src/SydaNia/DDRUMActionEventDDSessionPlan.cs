/*
 * Session plan values, with None at 0 and the two plans following.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventDDSessionPlan : long {
		None = 0,
		Plan1 = 1,
		Plan2 = 2
	}
}
