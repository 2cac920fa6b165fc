// Stand-in for UIKit.UICollectionViewLayout (iOS SDK): the layout of a collection view.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewLayout", true)]
	public class UICollectionViewLayout : NSObject {
		public UICollectionViewLayout () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected UICollectionViewLayout (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewLayout (NativeHandle handle) : base (handle) { }

		public virtual UICollectionView CollectionView { get; internal set; }

		/// <summary>
		/// Answers the collection view's ContentSize, or empty without one; UIKit's base layout
		/// answers a zero size.
		/// </summary>
		public virtual CGSize CollectionViewContentSize => CollectionView?.ContentSize ?? CGSize.Empty;

		public virtual void InvalidateLayout () => CollectionView?.SetNeedsLayout ();
		public virtual void PrepareLayout () { }
	}
}
