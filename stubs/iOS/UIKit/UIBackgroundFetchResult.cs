// Stand-in for UIKit.UIBackgroundFetchResult (iOS SDK): what a background fetch reports.
using ObjCRuntime;

namespace UIKit {
	[Native]
	public enum UIBackgroundFetchResult : ulong {
		NewData = 0,
		NoData = 1,
		Failed = 2,
	}
}
