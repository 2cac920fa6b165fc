// Stand-in for UIKit.UITableView (iOS SDK): a list view of rows; here a plain view (the SDKs that take
// one only pass it to native code).
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITableView", true)]
	public class UITableView : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UITableView");

		public UITableView () { }
		public UITableView (CGRect frame) : base (frame) { }
		protected UITableView (NSObjectFlag t) : base (t) { }
		protected internal UITableView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;
	}
}
