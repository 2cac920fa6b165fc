// Stand-in for UIKit.UICollectionViewDataSource (iOS SDK): the data source base class.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewDataSource", false)]
	[Model]
	public abstract class UICollectionViewDataSource : NSObject, IUICollectionViewDataSource {
		protected UICollectionViewDataSource () : base (NSObjectFlag.Empty) { IsDirectBinding = false; InitializeHandle (NativeHandle.Zero, "init"); }
		protected UICollectionViewDataSource (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewDataSource (NativeHandle handle) : base (handle) { }

		[Export ("collectionView:numberOfItemsInSection:")]
		public abstract nint GetItemsCount (UICollectionView collectionView, nint section);

		[Export ("collectionView:cellForItemAtIndexPath:")]
		public abstract UICollectionViewCell GetCell (UICollectionView collectionView, NSIndexPath indexPath);

		[Export ("numberOfSectionsInCollectionView:")]
		public virtual nint NumberOfSections (UICollectionView collectionView) => 1;
	}
}
