// Stand-in for UIKit.NSLayoutConstraint (iOS SDK): a layout relation between two anchors (or an anchor
// and a constant), kept as state; there is no Auto Layout solver here.
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("NSLayoutConstraint", true)]
	public class NSLayoutConstraint : NSObject {
		internal NSLayoutConstraint (NSLayoutAnchor firstAnchor, NSLayoutRelation relation, NSLayoutAnchor secondAnchor, nfloat multiplier, nfloat constant) : base (NSObjectFlag.Empty)
		{
			FirstAnchor = firstAnchor;
			Relation = relation;
			SecondAnchor = secondAnchor;
			Multiplier = multiplier;
			Constant = constant;
			InitializeHandle (NativeHandle.Zero, "constraintWithItem:attribute:relatedBy:toItem:attribute:multiplier:constant:");
		}

		/// <summary>A constraint unarchived from a nib: its items are not known here, its multiplier is 1.</summary>
		public NSLayoutConstraint (NSCoder coder) : base (NSObjectFlag.Empty)
		{
			Multiplier = 1;
			InitializeHandle (NativeHandle.Zero, "initWithCoder:");
		}

		protected internal NSLayoutConstraint (NativeHandle handle) : base (handle) { }

		public virtual NSLayoutAnchor FirstAnchor { get; }
		public virtual NSLayoutAnchor SecondAnchor { get; }
		public virtual NSObject FirstItem => FirstAnchor?.Item;
		public virtual NSObject SecondItem => SecondAnchor?.Item;
		public virtual NSLayoutRelation Relation { get; }
		public virtual nfloat Multiplier { get; }
		public virtual nfloat Constant { get; set; }
		public virtual float Priority { get; set; } = 1000;
		public virtual bool Active { get; set; }
		public virtual string Identifier { get; set; }

		public static void ActivateConstraints (NSLayoutConstraint [] constraints)
		{
			foreach (var c in constraints ?? throw new ArgumentNullException (nameof (constraints)))
				c.Active = true;
		}

		public static void DeactivateConstraints (NSLayoutConstraint [] constraints)
		{
			foreach (var c in constraints ?? throw new ArgumentNullException (nameof (constraints)))
				c.Active = false;
		}
	}

	public enum NSLayoutRelation : long {
		LessThanOrEqual = -1,
		Equal = 0,
		GreaterThanOrEqual = 1,
	}
}
