/*
 * Wraps a single child view and forwards sizing, layout and focus to it, so a row slot can swap
 * its content without being replaced itself.
 */
using System.Linq;
using CoreGraphics;
using UIKit;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class ViewContainer : UIView {
		public UIView Child {
			get {
				return Subviews.FirstOrDefault();
			}
			set {
				// Assigning the current sole child does nothing; any other value removes every
				// subview before adding the new one.
				if(Subviews.Length == 1 && Subviews[0] == value) return;
				foreach(var subview in Subviews) {
					subview.RemoveFromSuperview();
				}
				if(value != null)
					AddSubview(value);
			}
		}
		public override CGSize SizeThatFits(CGSize size) {
			if(Child == null) return CGSize.Empty;
			return Child.SizeThatFits(size);
		}
		public override void LayoutSubviews() {
			if(Child != null)
				Child.Frame = Bounds;
		}
		public override bool BecomeFirstResponder() {
			return Child != null && Child.BecomeFirstResponder();
		}
	}
}
