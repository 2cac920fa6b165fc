// Stand-in for UIKit.UIResponder (iOS SDK).
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIResponder", true)]
	public class UIResponder : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIResponder");
		static UIResponder firstResponder;

		public UIResponder () : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType () == typeof (UIResponder);
			InitializeHandle (NativeHandle.Zero, "init");
		}

		protected UIResponder (NSObjectFlag t) : base (t) { }
		protected internal UIResponder (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>
		/// NextResponder is always null in this stub; in UIKit a view's next responder is its
		/// superview or view controller, so nothing is passed up the chain here.
		/// </summary>
		public virtual UIResponder NextResponder => null;

		public virtual bool CanBecomeFirstResponder => false;
		public virtual bool CanResignFirstResponder => true;
		public virtual bool IsFirstResponder => ReferenceEquals (firstResponder, this);

		public virtual bool BecomeFirstResponder ()
		{
			if (!CanBecomeFirstResponder)
				return false;
			if (firstResponder is not null && !ReferenceEquals (firstResponder, this) && !firstResponder.ResignFirstResponder ())
				return false;
			firstResponder = this;
			return true;
		}

		public virtual bool ResignFirstResponder ()
		{
			if (ReferenceEquals (firstResponder, this))
				firstResponder = null;
			return true;
		}

		public virtual void TouchesBegan (NSSet touches, UIEvent evt) { }
		public virtual void TouchesMoved (NSSet touches, UIEvent evt) { }
		public virtual void TouchesEnded (NSSet touches, UIEvent evt) { }
		public virtual void TouchesCancelled (NSSet touches, UIEvent evt) { }

		public virtual UIView InputAccessoryView => null;
		public virtual UIView InputView => null;
	}
}
