// Stand-in for UIKit.UIKeyboard (iOS SDK): the keyboard's notification names and readers of their user
// info. No keyboard shows here, so nothing posts them.
using CoreGraphics;
using Foundation;

namespace UIKit {
	/// <summary>
	/// Each reader looks its key up in the notification's user info. When the notification, user
	/// info or key is missing or of another type, it returns an empty frame, zero duration or
	/// EaseInOut. Each observer wraps the notification in UIKeyboardEventArgs and calls its handler
	/// with a null sender.
	/// </summary>
	public static class UIKeyboard {
		public static NSString WillShowNotification { get; } = new NSString ("UIKeyboardWillShowNotification");
		public static NSString DidShowNotification { get; } = new NSString ("UIKeyboardDidShowNotification");
		public static NSString WillHideNotification { get; } = new NSString ("UIKeyboardWillHideNotification");
		public static NSString DidHideNotification { get; } = new NSString ("UIKeyboardDidHideNotification");
		public static NSString WillChangeFrameNotification { get; } = new NSString ("UIKeyboardWillChangeFrameNotification");
		public static NSString DidChangeFrameNotification { get; } = new NSString ("UIKeyboardDidChangeFrameNotification");
		public static NSString FrameEndUserInfoKey { get; } = new NSString ("UIKeyboardFrameEndUserInfoKey");
		public static NSString FrameBeginUserInfoKey { get; } = new NSString ("UIKeyboardFrameBeginUserInfoKey");
		public static NSString AnimationDurationUserInfoKey { get; } = new NSString ("UIKeyboardAnimationDurationUserInfoKey");
		public static NSString AnimationCurveUserInfoKey { get; } = new NSString ("UIKeyboardAnimationCurveUserInfoKey");

		static NSObject Info (NSNotification n, NSString key) => n?.UserInfo?.ObjectForKey (key);

		public static CGRect FrameBeginFromNotification (NSNotification n) => Info (n, FrameBeginUserInfoKey) is NSValue v ? v.CGRectValue : CGRect.Empty;
		public static CGRect FrameEndFromNotification (NSNotification n) => Info (n, FrameEndUserInfoKey) is NSValue v ? v.CGRectValue : CGRect.Empty;
		public static double AnimationDurationFromNotification (NSNotification n) => Info (n, AnimationDurationUserInfoKey) is NSNumber d ? d.DoubleValue : 0;
		public static UIViewAnimationCurve AnimationCurveFromNotification (NSNotification n) => Info (n, AnimationCurveUserInfoKey) is NSNumber c ? (UIViewAnimationCurve) c.Int64Value : UIViewAnimationCurve.EaseInOut;

		/// <summary>Typed observers of the keyboard notifications; each returns the token that removes it.</summary>
		public static class Notifications {
			static NSObject Observe (NSString name, EventHandler<UIKeyboardEventArgs> handler) =>
				NSNotificationCenter.DefaultCenter.AddObserver (name, n => handler (null, new UIKeyboardEventArgs (n)));

			public static NSObject ObserveWillShow (EventHandler<UIKeyboardEventArgs> handler) => Observe (WillShowNotification, handler);
			public static NSObject ObserveDidShow (EventHandler<UIKeyboardEventArgs> handler) => Observe (DidShowNotification, handler);
			public static NSObject ObserveWillHide (EventHandler<UIKeyboardEventArgs> handler) => Observe (WillHideNotification, handler);
			public static NSObject ObserveDidHide (EventHandler<UIKeyboardEventArgs> handler) => Observe (DidHideNotification, handler);
			public static NSObject ObserveWillChangeFrame (EventHandler<UIKeyboardEventArgs> handler) => Observe (WillChangeFrameNotification, handler);
			public static NSObject ObserveDidChangeFrame (EventHandler<UIKeyboardEventArgs> handler) => Observe (DidChangeFrameNotification, handler);
		}
	}
}
