// Stand-in for UIKit.UICollectionViewDelegateFlowLayout (iOS SDK): the flow layout's delegate base
// class; its answers fall back to the layout's own values.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewDelegateFlowLayout", false)]
	[Model]
	public class UICollectionViewDelegateFlowLayout : UICollectionViewDelegate {
		public UICollectionViewDelegateFlowLayout () { }
		protected UICollectionViewDelegateFlowLayout (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewDelegateFlowLayout (NativeHandle handle) : base (handle) { }

		/// <summary>
		/// A non-flow layout yields a fresh flow layout's defaults; the real binding's base methods
		/// throw instead.
		/// </summary>
		static UICollectionViewFlowLayout Flow (UICollectionViewLayout layout) => layout as UICollectionViewFlowLayout ?? new UICollectionViewFlowLayout ();

		[Export ("collectionView:layout:sizeForItemAtIndexPath:")]
		public virtual CGSize GetSizeForItem (UICollectionView collectionView, UICollectionViewLayout layout, NSIndexPath indexPath) => Flow (layout).ItemSize;

		[Export ("collectionView:layout:insetForSectionAtIndex:")]
		public virtual UIEdgeInsets GetInsetForSection (UICollectionView collectionView, UICollectionViewLayout layout, nint section) => Flow (layout).SectionInset;

		[Export ("collectionView:layout:minimumLineSpacingForSectionAtIndex:")]
		public virtual nfloat GetMinimumLineSpacingForSection (UICollectionView collectionView, UICollectionViewLayout layout, nint section) => Flow (layout).MinimumLineSpacing;

		[Export ("collectionView:layout:minimumInteritemSpacingForSectionAtIndex:")]
		public virtual nfloat GetMinimumInteritemSpacingForSection (UICollectionView collectionView, UICollectionViewLayout layout, nint section) => Flow (layout).MinimumInteritemSpacing;

		[Export ("collectionView:layout:referenceSizeForHeaderInSection:")]
		public virtual CGSize GetReferenceSizeForHeader (UICollectionView collectionView, UICollectionViewLayout layout, nint section) => Flow (layout).HeaderReferenceSize;
	}
}
