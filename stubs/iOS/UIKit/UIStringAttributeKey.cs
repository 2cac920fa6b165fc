// Stand-in for UIKit.UIStringAttributeKey (iOS SDK): the attribute names of attributed strings.
using Foundation;

namespace UIKit {
	public static class UIStringAttributeKey {
		public static NSString Font { get; } = new NSString ("NSFont");
		public static NSString ForegroundColor { get; } = new NSString ("NSColor");
		public static NSString BackgroundColor { get; } = new NSString ("NSBackgroundColor");
		public static NSString KerningAdjustment { get; } = new NSString ("NSKern");
		public static NSString UnderlineStyle { get; } = new NSString ("NSUnderline");
		public static NSString StrikethroughStyle { get; } = new NSString ("NSStrikethrough");
		public static NSString ParagraphStyle { get; } = new NSString ("NSParagraphStyle");
		public static NSString Link { get; } = new NSString ("NSLink");
	}
}
