// Stand-in for UIKit.UIStackView (iOS SDK): lays its arranged subviews out in a row or column, each at
// its fitting size along the axis, with the spacing between them.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIStackView", true)]
	public class UIStackView : UIView {
		readonly List<UIView> arranged = new ();

		public UIStackView () { }
		public UIStackView (CGRect frame) : base (frame) { }
		public UIStackView (UIView [] views) { foreach (var v in views ?? Array.Empty<UIView> ()) AddArrangedSubview (v); }
		protected UIStackView (NSObjectFlag t) : base (t) { }
		protected internal UIStackView (NativeHandle handle) : base (handle) { }

		public virtual UILayoutConstraintAxis Axis { get; set; }
		public virtual nfloat Spacing { get; set; }
		public virtual UIStackViewAlignment Alignment { get; set; }
		public virtual UIStackViewDistribution Distribution { get; set; }
		public virtual UIView [] ArrangedSubviews => arranged.ToArray ();

		public virtual void AddArrangedSubview (UIView view) => InsertArrangedSubview (view, (nuint) arranged.Count);

		public virtual void InsertArrangedSubview (UIView view, nuint stackIndex)
		{
			if (view is null)
				return;
			arranged.Remove (view);
			arranged.Insert ((int) Math.Min ((ulong) stackIndex, (ulong) arranged.Count), view);
			if (!ReferenceEquals (view.Superview, this))
				AddSubview (view);
			SetNeedsLayout ();
		}

		public virtual void RemoveArrangedSubview (UIView view)
		{
			if (arranged.Remove (view))
				SetNeedsLayout ();
		}

		/// <summary>
		/// Alignment and Distribution are ignored here: each shown view gets its fitting size along
		/// the axis and the full cross extent, whereas UIKit lays the views out with constraints
		/// that follow both settings.
		/// </summary>
		public override void LayoutSubviews ()
		{
			base.LayoutSubviews ();
			nfloat pos = 0;
			var bounds = Bounds;
			foreach (var v in arranged.Where (v => !v.Hidden)) {
				var fit = v.SizeThatFits (bounds.Size);
				if (Axis == UILayoutConstraintAxis.Horizontal) {
					v.Frame = new CGRect (pos, 0, fit.Width, bounds.Height);
					pos += fit.Width + Spacing;
				} else {
					v.Frame = new CGRect (0, pos, bounds.Width, fit.Height);
					pos += fit.Height + Spacing;
				}
			}
		}
	}

	public enum UILayoutConstraintAxis : long {
		Horizontal,
		Vertical,
	}

	public enum UIStackViewAlignment : long {
		Fill,
		Leading,
		Top = Leading,
		FirstBaseline,
		Center,
		Trailing,
		Bottom = Trailing,
		LastBaseline,
	}

	public enum UIStackViewDistribution : long {
		Fill,
		FillEqually,
		FillProportionally,
		EqualSpacing,
		EqualCentering,
	}
}
