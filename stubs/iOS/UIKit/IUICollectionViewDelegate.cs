// Stand-in for UIKit.IUICollectionViewDelegate (iOS SDK): the collection view delegate protocol; its members are optional.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Protocol (Name = "UICollectionViewDelegate")]
	public interface IUICollectionViewDelegate : IUIScrollViewDelegate {
	}
}
