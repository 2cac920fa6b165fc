// Stand-in for UIKit.UITableViewCell (iOS SDK): a reusable row view with a content view.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITableViewCell", true)]
	public class UITableViewCell : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UITableViewCell");

		UIView contentView;

		public UITableViewCell () : this (UITableViewCellStyle.Default, (string) null) { }

		public UITableViewCell (CGRect frame) : base (frame) { }

		public UITableViewCell (UITableViewCellStyle style, string reuseIdentifier) : base (new CGRect (0, 0, 320, 44))
		{
			Style = style;
			ReuseIdentifier = reuseIdentifier is null ? null : new NSString (reuseIdentifier);
		}

		public UITableViewCell (UITableViewCellStyle style, NSString reuseIdentifier) : this (style, reuseIdentifier?.ToString ()) { }

		protected UITableViewCell (NSObjectFlag t) : base (t) { }
		protected internal UITableViewCell (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public UITableViewCellStyle Style { get; }
		public virtual NSString ReuseIdentifier { get; }
		public virtual bool Selected { get; set; }
		public virtual bool Highlighted { get; set; }

		public virtual UIView ContentView {
			get {
				if (contentView is null) {
					contentView = new UIView (Bounds);
					AddSubview (contentView);
				}
				return contentView;
			}
		}

		public virtual void PrepareForReuse () { }

		public virtual void SetSelected (bool selected, bool animated) => Selected = selected;
		public virtual void SetHighlighted (bool highlighted, bool animated) => Highlighted = highlighted;

		/// <summary>
		/// The content view always fills the cell here; UIKit shrinks it to leave room for
		/// accessory and editing controls.
		/// </summary>
		public override void LayoutSubviews ()
		{
			base.LayoutSubviews ();
			if (contentView is not null)
				contentView.Frame = Bounds;
		}
	}
}
