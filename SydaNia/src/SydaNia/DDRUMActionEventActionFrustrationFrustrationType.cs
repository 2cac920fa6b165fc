/*
 * Frustration kinds for an action event, numbered from 0 to 4.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDRUMActionEventActionFrustrationFrustrationType : long {
		RageClick = 0,
		DeadClick = 1,
		ErrorClick = 2,
		RageTap = 3,
		ErrorTap = 4
	}
}
