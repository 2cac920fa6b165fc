// Stand-in for UIKit.NSLayoutAnchor (iOS SDK): an edge, center or dimension of a view, from which
// constraints are made.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Not generic here, unlike the SDK's NSLayoutAnchor&lt;AnchorType&gt;, so any two anchors can
	/// be related, an x-axis anchor with a y-axis one included, which the SDK's typing rules out at
	/// compile time.
	/// </summary>
	[Register ("NSLayoutAnchor", true)]
	public class NSLayoutAnchor : NSObject {
		internal NSLayoutAnchor (NSObject item, string attribute) : base (NSObjectFlag.Empty)
		{
			Item = item;
			Attribute = attribute;
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected internal NSLayoutAnchor (NativeHandle handle) : base (handle) { }

		public NSObject Item { get; }
		public string Attribute { get; }

		public NSLayoutConstraint ConstraintEqualTo (NSLayoutAnchor anchor) => ConstraintEqualTo (anchor, 0);
		public NSLayoutConstraint ConstraintEqualTo (NSLayoutAnchor anchor, nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.Equal, anchor, 1, constant);
		public NSLayoutConstraint ConstraintGreaterThanOrEqualTo (NSLayoutAnchor anchor) => ConstraintGreaterThanOrEqualTo (anchor, 0);
		public NSLayoutConstraint ConstraintGreaterThanOrEqualTo (NSLayoutAnchor anchor, nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.GreaterThanOrEqual, anchor, 1, constant);
		public NSLayoutConstraint ConstraintLessThanOrEqualTo (NSLayoutAnchor anchor) => ConstraintLessThanOrEqualTo (anchor, 0);
		public NSLayoutConstraint ConstraintLessThanOrEqualTo (NSLayoutAnchor anchor, nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.LessThanOrEqual, anchor, 1, constant);
	}

	[Register ("NSLayoutXAxisAnchor", true)]
	public class NSLayoutXAxisAnchor : NSLayoutAnchor {
		internal NSLayoutXAxisAnchor (NSObject item, string attribute) : base (item, attribute) { }
		protected internal NSLayoutXAxisAnchor (NativeHandle handle) : base (handle) { }
	}

	[Register ("NSLayoutYAxisAnchor", true)]
	public class NSLayoutYAxisAnchor : NSLayoutAnchor {
		internal NSLayoutYAxisAnchor (NSObject item, string attribute) : base (item, attribute) { }
		protected internal NSLayoutYAxisAnchor (NativeHandle handle) : base (handle) { }
	}

	[Register ("NSLayoutDimension", true)]
	public class NSLayoutDimension : NSLayoutAnchor {
		internal NSLayoutDimension (NSObject item, string attribute) : base (item, attribute) { }
		protected internal NSLayoutDimension (NativeHandle handle) : base (handle) { }

		public NSLayoutConstraint ConstraintEqualTo (nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.Equal, null, 1, constant);
		public NSLayoutConstraint ConstraintGreaterThanOrEqualTo (nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.GreaterThanOrEqual, null, 1, constant);
		public NSLayoutConstraint ConstraintLessThanOrEqualTo (nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.LessThanOrEqual, null, 1, constant);
		public NSLayoutConstraint ConstraintEqualTo (NSLayoutDimension anchor, nfloat multiplier, nfloat constant) => new NSLayoutConstraint (this, NSLayoutRelation.Equal, anchor, multiplier, constant);
		public NSLayoutConstraint ConstraintEqualTo (NSLayoutDimension anchor, nfloat multiplier) => ConstraintEqualTo (anchor, multiplier, 0);
	}
}
