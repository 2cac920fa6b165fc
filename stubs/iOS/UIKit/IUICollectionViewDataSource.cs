// Stand-in for UIKit.IUICollectionViewDataSource (iOS SDK): the collection view data source protocol.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UICollectionViewDataSource")]
	public interface IUICollectionViewDataSource : INativeObject, IDisposable {
		[Export ("collectionView:numberOfItemsInSection:")]
		nint GetItemsCount (UICollectionView collectionView, nint section);

		[Export ("collectionView:cellForItemAtIndexPath:")]
		UICollectionViewCell GetCell (UICollectionView collectionView, NSIndexPath indexPath);

		/// <summary>
		/// A default of 1 here, the section count UIKit assumes when a data source leaves this out.
		/// </summary>
		[Export ("numberOfSectionsInCollectionView:")]
		nint NumberOfSections (UICollectionView collectionView) => 1;
	}
}
