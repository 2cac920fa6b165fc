// Stand-in for UIKit.UICollectionViewDelegate (iOS SDK): the collection view delegate base class.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewDelegate", false)]
	[Model]
	public class UICollectionViewDelegate : UIScrollViewDelegate, IUICollectionViewDelegate {
		public UICollectionViewDelegate () { }
		protected UICollectionViewDelegate (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewDelegate (NativeHandle handle) : base (handle) { }

		[Export ("collectionView:didSelectItemAtIndexPath:")]
		public virtual void ItemSelected (UICollectionView collectionView, NSIndexPath indexPath) { }

		[Export ("collectionView:didDeselectItemAtIndexPath:")]
		public virtual void ItemDeselected (UICollectionView collectionView, NSIndexPath indexPath) { }

		[Export ("collectionView:willDisplayCell:forItemAtIndexPath:")]
		public virtual void WillDisplayCell (UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath) { }

		[Export ("collectionView:didEndDisplayingCell:forItemAtIndexPath:")]
		public virtual void CellDisplayingEnded (UICollectionView collectionView, UICollectionViewCell cell, NSIndexPath indexPath) { }
	}
}
