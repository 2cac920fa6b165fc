// Stand-in for UIKit.UICollectionViewFlowLayout (iOS SDK): items in lines, by the layout's sizes and spacings.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewFlowLayout", true)]
	public class UICollectionViewFlowLayout : UICollectionViewLayout {
		public UICollectionViewFlowLayout () { }
		protected UICollectionViewFlowLayout (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewFlowLayout (NativeHandle handle) : base (handle) { }

		public static readonly CGSize AutomaticSize = new CGSize (double.MaxValue, double.MaxValue);

		public virtual UICollectionViewScrollDirection ScrollDirection { get; set; }
		public virtual CGSize ItemSize { get; set; } = new CGSize (50, 50);
		public virtual CGSize EstimatedItemSize { get; set; }
		public virtual nfloat MinimumLineSpacing { get; set; } = 10;
		public virtual nfloat MinimumInteritemSpacing { get; set; } = 10;
		public virtual UIEdgeInsets SectionInset { get; set; }
		public virtual CGSize HeaderReferenceSize { get; set; }
		public virtual CGSize FooterReferenceSize { get; set; }
	}

	public enum UICollectionViewScrollDirection : long {
		Vertical,
		Horizontal,
	}

	[Flags]
	public enum UICollectionViewScrollPosition : ulong {
		None = 0,
		Top = 1 << 0,
		CenteredVertically = 1 << 1,
		Bottom = 1 << 2,
		Left = 1 << 3,
		CenteredHorizontally = 1 << 4,
		Right = 1 << 5,
	}
}
