// Stand-in for UIKit.UIGestureRecognizer (iOS SDK): a recognizer attached to a view; its actions run
// when its state is set to Began / Changed / Ended (nothing touches the screen here).
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	/// <summary>
	/// Actions run when code sets State to Began, Changed or Ended while Enabled. In this stub
	/// RemoveTarget removes nothing and RequireGestureRecognizerToFail keeps nothing, unlike UIKit,
	/// which removes the target and keeps the failure requirement.
	/// </summary>
	[Register ("UIGestureRecognizer", true)]
	public class UIGestureRecognizer : NSObject {
		readonly List<Action<UIGestureRecognizer>> actions = new ();
		UIGestureRecognizerState state;

		public UIGestureRecognizer () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		public UIGestureRecognizer (Action action) : this () { AddTarget (action); }
		public UIGestureRecognizer (Action<UIGestureRecognizer> action) : this () { AddTarget (action); }
		protected UIGestureRecognizer (NSObjectFlag t) : base (t) { }
		protected internal UIGestureRecognizer (NativeHandle handle) : base (handle) { }

		public virtual UIView View { get; internal set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool CancelsTouchesInView { get; set; } = true;
		public virtual bool DelaysTouchesBegan { get; set; }
		public virtual bool DelaysTouchesEnded { get; set; } = true;
		public virtual IUIGestureRecognizerDelegate Delegate { get; set; }
		public virtual NSObject WeakDelegate { get => Delegate as NSObject; set => Delegate = value as IUIGestureRecognizerDelegate; }
		public virtual string Name { get; set; }
		public UIGesturesProbe ShouldRecognizeSimultaneously { get; set; }
		public UIGestureProbe ShouldBegin { get; set; }
		public UIGesturesProbe ShouldRequireFailureOf { get; set; }
		public UIGesturesProbe ShouldBeRequiredToFailBy { get; set; }

		/// <summary>Setting a recognized state runs the actions, as UIKit does.</summary>
		public virtual UIGestureRecognizerState State {
			get => state;
			set {
				state = value;
				if (Enabled && value is UIGestureRecognizerState.Began or UIGestureRecognizerState.Changed or UIGestureRecognizerState.Ended)
					foreach (var a in actions.ToArray ())
						a (this);
			}
		}

		public NSObject AddTarget (Action action)
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			actions.Add (_ => action ());
			return this;
		}

		public NSObject AddTarget<T> (Action<T> action) where T : UIGestureRecognizer
		{
			if (action is null)
				throw new ArgumentNullException (nameof (action));
			actions.Add (g => action ((T) g));
			return this;
		}

		public void RemoveTarget (NSObject token) { }

		public virtual CGPoint LocationInView (UIView view) => CGPoint.Empty;
		public virtual nint NumberOfTouches => 0;
		public virtual void Reset () => state = UIGestureRecognizerState.Possible;
		public virtual void RequireGestureRecognizerToFail (UIGestureRecognizer otherGestureRecognizer) { }
	}
}
