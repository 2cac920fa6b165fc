/*
 * Log levels ordered by severity, from Debug at 0 to Critical at 5.
 */
using ObjCRuntime;
#nullable enable
namespace SydaNia {
	[Native]
	public enum DDLogLevel : long {
		Debug = 0,
		Info = 1,
		Notice = 2,
		Warn = 3,
		Error = 4,
		Critical = 5
	}
}
