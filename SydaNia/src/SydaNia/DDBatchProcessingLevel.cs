/*
 * Batch processing levels, numbered from 0 to 2 to mirror the native enum.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDBatchProcessingLevel : long {
		Low = 0,
		Medium = 1,
		High = 2
	}
}
