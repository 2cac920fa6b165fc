using ObjCRuntime;
#nullable enable
namespace SydaNia {
	/// <summary>
	/// How much the SDK itself prints about its own work (DDDatadog.VerbosityLevel); levels rise in
	/// severity, as in DDLogLevel, with None printing nothing.
	/// </summary>
	[Native]
	public enum DDSDKVerbosityLevel : long {
		None = 0,
		Debug = 1,
		Warn = 2,
		Error = 3,
		Critical = 4
	}
}
