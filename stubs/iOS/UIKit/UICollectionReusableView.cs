// Stand-in for UIKit.UICollectionReusableView (iOS SDK): a view that a collection view reuses.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionReusableView", true)]
	public class UICollectionReusableView : UIView {
		public UICollectionReusableView () { }
		public UICollectionReusableView (CGRect frame) : base (frame) { }
		protected UICollectionReusableView (NSObjectFlag t) : base (t) { }
		protected internal UICollectionReusableView (NativeHandle handle) : base (handle) { }

		public virtual NSString ReuseIdentifier { get; internal set; }

		public virtual void PrepareForReuse () { }
	}
}
