/*
 * Batch sizes, numbered from 0 to 2 to mirror the native enum.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDBatchSize : long {
		Small = 0,
		Medium = 1,
		Large = 2
	}
}
