// Stand-in for UIKit.UIImageView (iOS SDK): a view showing one image.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Holds one image, framed to its size when built from it.
	/// </summary>
	[Register ("UIImageView", true)]
	public class UIImageView : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIImageView");

		public UIImageView () : this (CGRect.Empty) { }

		public UIImageView (CGRect frame) : base (frame) { }

		public UIImageView (UIImage image) : this (image is null ? CGRect.Empty : new CGRect (CGPoint.Empty, image.Size))
		{
			Image = image;
		}

		protected UIImageView (NSObjectFlag t) : base (t) { }
		protected internal UIImageView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual UIImage Image { get; set; }
	}
}
