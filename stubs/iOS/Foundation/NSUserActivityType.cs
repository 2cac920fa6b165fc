// Stand-in for Foundation.NSUserActivityType (iOS SDK): the activity type names.
namespace Foundation {
	public static class NSUserActivityType {
		public static NSString BrowsingWeb { get; } = new NSString ("NSUserActivityTypeBrowsingWeb");
	}
}
