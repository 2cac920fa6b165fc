// Stand-in for UIKit.UICollectionViewCell (iOS SDK): a collection view item with its content view.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UICollectionViewCell", true)]
	public class UICollectionViewCell : UICollectionReusableView {
		UIView contentView;

		public UICollectionViewCell () { }
		public UICollectionViewCell (CGRect frame) : base (frame) { }
		protected UICollectionViewCell (NSObjectFlag t) : base (t) { }
		protected internal UICollectionViewCell (NativeHandle handle) : base (handle) { }

		/// <summary>
		/// The content view is made on first read, filling Bounds at index 0; UIKit creates it with
		/// the cell.
		/// </summary>
		public virtual UIView ContentView {
			get {
				if (contentView is null) {
					contentView = new UIView (Bounds);
					InsertSubview (contentView, 0);
				}
				return contentView;
			}
		}

		public virtual UIView BackgroundView { get; set; }
		public virtual UIView SelectedBackgroundView { get; set; }
		public virtual bool Selected { get; set; }
		public virtual bool Highlighted { get; set; }

		public override void LayoutSubviews ()
		{
			base.LayoutSubviews ();
			if (contentView is not null)
				contentView.Frame = Bounds;
		}
	}
}
