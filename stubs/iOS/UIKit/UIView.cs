// Stand-in for UIKit.UIView (iOS SDK): a view tree kept as state (frame, look, subviews, window),
// with UIKit's layout cycle run on demand: SetNeedsLayout marks, LayoutIfNeeded calls LayoutSubviews.
using CoreAnimation;
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIView", true)]
	public class UIView : UIResponder, IEnumerable<UIView> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIView");

		public static readonly nfloat NoIntrinsicMetric = -1;

		readonly List<UIView> subviews = new ();
		CALayer layer;
		CGRect frame;
		bool needsLayout = true;
		UIWindow window;

		public UIView () : this (CGRect.Empty) { }

		public UIView (CGRect frame) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType () == typeof (UIView);
			InitializeHandle (NativeHandle.Zero, "initWithFrame:");
			Frame = frame;
		}

		protected UIView (NSObjectFlag t) : base (t) { }
		/// <summary>A view unarchived from a nib: made with an empty frame.</summary>
		public UIView (NSCoder coder) : this (CGRect.Empty) { }
		protected internal UIView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual CALayer Layer => layer ??= new CALayer ();

		public virtual CGRect Frame {
			get => frame;
			set {
				bool resized = value.Size != frame.Size;
				frame = value;
				if (resized)
					SetNeedsLayout ();
			}
		}

		/// <summary>
		/// Bounds origin is always zero here and a set origin is dropped; in UIKit the origin can
		/// be nonzero and shifts where subviews show, as scrolling does.
		/// </summary>
		public virtual CGRect Bounds {
			get => new CGRect (CGPoint.Empty, frame.Size);
			set => Frame = new CGRect (frame.X + (frame.Width - value.Width) / 2, frame.Y + (frame.Height - value.Height) / 2, value.Width, value.Height);
		}

		public virtual CGPoint Center {
			get => new CGPoint (frame.GetMidX (), frame.GetMidY ());
			set => Frame = new CGRect (value.X - frame.Width / 2, value.Y - frame.Height / 2, frame.Width, frame.Height);
		}

		public virtual UIColor BackgroundColor { get; set; }
		public virtual UIColor TintColor { get; set; }
		public virtual bool Hidden { get; set; }
		public virtual nfloat Alpha { get; set; } = 1;
		public virtual bool Opaque { get; set; } = true;
		public virtual bool ClipsToBounds { get; set; }
		public virtual bool UserInteractionEnabled { get; set; } = true;
		public virtual bool MultipleTouchEnabled { get; set; }
		public virtual nint Tag { get; set; }
		public virtual UIViewContentMode ContentMode { get; set; }
		public virtual UIViewAutoresizing AutoresizingMask { get; set; }
		public virtual bool AutosizesSubviews { get; set; } = true;
		public virtual bool TranslatesAutoresizingMaskIntoConstraints { get; set; } = true;
		public virtual UIEdgeInsets LayoutMargins { get; set; } = new UIEdgeInsets (8, 8, 8, 8);
		/// <summary>
		/// Always zero here; in UIKit the insets come from the window, such as room for the status
		/// bar or home indicator.
		/// </summary>
		public virtual UIEdgeInsets SafeAreaInsets => UIEdgeInsets.Zero;
		public virtual nfloat ContentScaleFactor { get; set; } = 1;
		public virtual string AccessibilityIdentifier { get; set; }
		public virtual string AccessibilityLabel { get; set; }
		public virtual string AccessibilityHint { get; set; }
		public virtual bool IsAccessibilityElement { get; set; }
		public virtual bool ExclusiveTouch { get; set; }
		public virtual CGAffineTransform Transform { get; set; } = CGAffineTransform.MakeIdentity ();

		public virtual UIView Superview { get; private set; }
		/// <summary>The environment's traits (UITraitEnvironment); a view takes the current ones.</summary>
		public virtual UITraitCollection TraitCollection => UITraitCollection.Current;
		public virtual UIView [] Subviews => subviews.ToArray ();
		public virtual UIWindow Window => window;

		public override UIResponder NextResponder => Superview;

		public virtual void AddSubview (UIView view) => InsertSubview (view, subviews.Count);

		public virtual void InsertSubview (UIView view, nint atIndex)
		{
			// Adding the view to itself is ignored here; UIKit raises an exception for it.
			if (view is null || ReferenceEquals (view, this))
				return;
			var oldSuper = view.Superview;
			if (ReferenceEquals (oldSuper, this))
				subviews.Remove (view);
			else
				view.RemoveFromSuperviewCore (false);
			int index = (int) Math.Clamp ((long) atIndex, 0, subviews.Count);
			view.WillMoveToSuperview (this);
			subviews.Insert (index, view);
			view.Superview = this;
			view.MovedToSuperview ();
			view.SetWindow (window);
			SubviewAdded (view);
			SetNeedsLayout ();
		}

		public virtual void InsertSubviewBelow (UIView view, UIView siblingSubview) => InsertSubview (view, Math.Max (0, subviews.IndexOf (siblingSubview)));

		public virtual void InsertSubviewAbove (UIView view, UIView siblingSubview)
		{
			int i = subviews.IndexOf (siblingSubview);
			InsertSubview (view, i < 0 ? subviews.Count : i + 1);
		}

		public void AddSubviews (params UIView [] views)
		{
			if (views is null)
				return;
			foreach (var v in views)
				AddSubview (v);
		}

		public virtual void BringSubviewToFront (UIView view)
		{
			if (subviews.Remove (view))
				subviews.Add (view);
		}

		public virtual void SendSubviewToBack (UIView view)
		{
			if (subviews.Remove (view))
				subviews.Insert (0, view);
		}

		public virtual void RemoveFromSuperview () => RemoveFromSuperviewCore (true);

		void RemoveFromSuperviewCore (bool notify)
		{
			var parent = Superview;
			if (parent is null)
				return;
			parent.WillRemoveSubview (this);
			WillMoveToSuperview (null);
			parent.subviews.Remove (this);
			Superview = null;
			MovedToSuperview ();
			SetWindow (null);
			parent.SetNeedsLayout ();
		}

		internal void SetWindow (UIWindow newWindow)
		{
			if (ReferenceEquals (window, newWindow) && !(this is UIWindow))
				return;
			if (this is UIWindow w)
				newWindow = w;
			if (!ReferenceEquals (window, newWindow)) {
				WillMoveToWindow (newWindow);
				window = newWindow;
				MovedToWindow ();
			}
			foreach (var v in subviews.ToArray ())
				v.SetWindow (newWindow);
		}

		public virtual bool IsDescendantOfView (UIView view)
		{
			for (var v = this; v is not null; v = v.Superview)
				if (ReferenceEquals (v, view))
					return true;
			return false;
		}

		public virtual UIView ViewWithTag (nint tag)
		{
			if (Tag == tag)
				return this;
			foreach (var v in subviews) {
				var found = v.ViewWithTag (tag);
				if (found is not null)
					return found;
			}
			return null;
		}

		public virtual void WillMoveToSuperview (UIView newsuper) { }
		public virtual void MovedToSuperview () { }
		public virtual void WillMoveToWindow (UIWindow window) { }
		public virtual void MovedToWindow () { }
		public virtual void SubviewAdded (UIView uiview) { }
		public virtual void WillRemoveSubview (UIView uiview) { }

		public virtual void SetNeedsLayout () => needsLayout = true;
		/// <summary>
		/// Draw is never called here; in UIKit this schedules Draw for the next screen update.
		/// </summary>
		public virtual void SetNeedsDisplay () { }
		public virtual void SetNeedsDisplayInRect (CGRect rect) { }
		public virtual void SetNeedsUpdateConstraints () { }
		public virtual void InvalidateIntrinsicContentSize () => Superview?.SetNeedsLayout ();

		/// <summary>Runs LayoutSubviews when a layout is pending, then the subviews' pending layouts.</summary>
		public virtual void LayoutIfNeeded ()
		{
			if (needsLayout) {
				needsLayout = false;
				LayoutSubviews ();
			}
			foreach (var v in subviews.ToArray ())
				v.LayoutIfNeeded ();
		}

		public virtual void LayoutSubviews () { }
		public virtual void Draw (CGRect rect) { }

		public virtual CGSize SizeThatFits (CGSize size) => frame.Size;
		public virtual void SizeToFit () => Frame = new CGRect (frame.Location, SizeThatFits (frame.Size));
		public virtual CGSize IntrinsicContentSize => new CGSize (NoIntrinsicMetric, NoIntrinsicMetric);
		/// <summary>
		/// No Auto Layout pass runs here: the answer is SizeThatFits, while UIKit solves the view's
		/// constraints for the fitting size.
		/// </summary>
		public virtual CGSize SystemLayoutSizeFittingSize (CGSize size) => SizeThatFits (size);

		/// <summary>
		/// Only frame origins are summed here; UIKit also applies each view's transform and bounds
		/// origin.
		/// </summary>
		public virtual CGPoint ConvertPointToView (CGPoint point, UIView toView) => Offset (point, OriginInWindow () - (toView?.OriginInWindow () ?? CGSize.Empty));
		public virtual CGPoint ConvertPointFromView (CGPoint point, UIView fromView) => Offset (point, (fromView?.OriginInWindow () ?? CGSize.Empty) - OriginInWindow ());
		public virtual CGRect ConvertRectToView (CGRect rect, UIView toView) => new CGRect (ConvertPointToView (rect.Location, toView), rect.Size);
		public virtual CGRect ConvertRectFromView (CGRect rect, UIView fromView) => new CGRect (ConvertPointFromView (rect.Location, fromView), rect.Size);

		static CGPoint Offset (CGPoint p, CGSize d) => new CGPoint (p.X + d.Width, p.Y + d.Height);

		CGSize OriginInWindow ()
		{
			nfloat x = 0, y = 0;
			for (var v = this; v is not null && v is not UIWindow; v = v.Superview) {
				x += v.frame.X;
				y += v.frame.Y;
			}
			return new CGSize (x, y);
		}

		public virtual bool PointInside (CGPoint point, UIEvent uievent) => Bounds.Contains (point);

		public virtual UIView HitTest (CGPoint point, UIEvent uievent)
		{
			if (Hidden || !UserInteractionEnabled || Alpha < 0.01 || !PointInside (point, uievent))
				return null;
			for (int i = subviews.Count - 1; i >= 0; i--) {
				var v = subviews [i];
				var hit = v.HitTest (new CGPoint (point.X - v.frame.X, point.Y - v.frame.Y), uievent);
				if (hit is not null)
					return hit;
			}
			return this;
		}

		/// <summary>
		/// force is ignored here; in UIKit it makes the first responder resign even when it asks
		/// not to.
		/// </summary>
		public virtual bool EndEditing (bool force)
		{
			if (IsFirstResponder)
				return ResignFirstResponder ();
			foreach (var v in subviews)
				v.EndEditing (force);
			return true;
		}

		public static void Animate (double duration, Action animation) => Animate (duration, animation, null);

		/// <summary>No animation runs here: the changes are made at once and the completion follows.</summary>
		public static void Animate (double duration, Action animation, Action completion)
		{
			animation?.Invoke ();
			completion?.Invoke ();
		}

		/// <summary>
		/// Delay and options are dropped here; UIKit waits the delay before the changes start and
		/// follows the options, such as repeating.
		/// </summary>
		public static void Animate (double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion) => Animate (duration, animation, completion);

		/// <summary>
		/// The completion always gets true here; UIKit passes false when the animation is stopped
		/// before it finishes.
		/// </summary>
		public static void AnimateNotify (double duration, double delay, UIViewAnimationOptions options, Action animation, UICompletionHandler completion)
		{
			animation?.Invoke ();
			completion?.Invoke (true);
		}

		public static void AnimateNotify (double duration, Action animation, UICompletionHandler completion) => AnimateNotify (duration, 0, 0, animation, completion);

		/// <summary>
		/// Spring damping and velocity are ignored here, so this is the same as the call without
		/// them.
		/// </summary>
		public static void AnimateNotify (double duration, double delay, nfloat springWithDampingRatio, nfloat initialSpringVelocity, UIViewAnimationOptions options, Action animations, UICompletionHandler completion) =>
			AnimateNotify (duration, delay, options, animations, completion);

		public static void PerformWithoutAnimation (Action actionsWithoutAnimation) => actionsWithoutAnimation?.Invoke ();

		public virtual NSLayoutXAxisAnchor LeadingAnchor => new NSLayoutXAxisAnchor (this, "leading");
		public virtual NSLayoutXAxisAnchor TrailingAnchor => new NSLayoutXAxisAnchor (this, "trailing");
		public virtual NSLayoutXAxisAnchor LeftAnchor => new NSLayoutXAxisAnchor (this, "left");
		public virtual NSLayoutXAxisAnchor RightAnchor => new NSLayoutXAxisAnchor (this, "right");
		public virtual NSLayoutXAxisAnchor CenterXAnchor => new NSLayoutXAxisAnchor (this, "centerX");
		public virtual NSLayoutYAxisAnchor TopAnchor => new NSLayoutYAxisAnchor (this, "top");
		public virtual NSLayoutYAxisAnchor BottomAnchor => new NSLayoutYAxisAnchor (this, "bottom");
		public virtual NSLayoutYAxisAnchor CenterYAnchor => new NSLayoutYAxisAnchor (this, "centerY");
		public virtual NSLayoutDimension WidthAnchor => new NSLayoutDimension (this, "width");
		public virtual NSLayoutDimension HeightAnchor => new NSLayoutDimension (this, "height");

		readonly List<NSLayoutConstraint> constraints = new ();

		public virtual NSLayoutConstraint [] Constraints => constraints.ToArray ();
		/// <summary>
		/// Constraints are only kept and flagged active here; no view is laid out by them, unlike
		/// Auto Layout in UIKit.
		/// </summary>
		public virtual void AddConstraint (NSLayoutConstraint constraint) { if (constraint is not null) { constraints.Add (constraint); constraint.Active = true; } }
		public virtual void AddConstraints (NSLayoutConstraint [] constraints) { foreach (var c in constraints ?? Array.Empty<NSLayoutConstraint> ()) AddConstraint (c); }
		public virtual void RemoveConstraint (NSLayoutConstraint constraint) { if (constraints.Remove (constraint)) constraint.Active = false; }
		public virtual void RemoveConstraints (NSLayoutConstraint [] constraints) { foreach (var c in constraints ?? Array.Empty<NSLayoutConstraint> ()) RemoveConstraint (c); }

		public static UIViewAppearance Appearance => new UIViewAppearance (UIAppearance.GetAppearance (class_ptr));

		/// <summary>The appearance proxy of UIView: settings that new views of the class take.</summary>
		public class UIViewAppearance : UIAppearance {
			protected internal UIViewAppearance (IntPtr handle) : base (handle) { }

			public virtual UIColor BackgroundColor { get; set; }
			public virtual UIColor TintColor { get; set; }
		}

		readonly List<UIGestureRecognizer> gestureRecognizers = new ();

		public virtual UIGestureRecognizer [] GestureRecognizers {
			get => gestureRecognizers.ToArray ();
			set {
				foreach (var g in gestureRecognizers.ToArray ())
					RemoveGestureRecognizer (g);
				foreach (var g in value ?? Array.Empty<UIGestureRecognizer> ())
					AddGestureRecognizer (g);
			}
		}

		public virtual void AddGestureRecognizer (UIGestureRecognizer gestureRecognizer)
		{
			if (gestureRecognizer is null || gestureRecognizers.Contains (gestureRecognizer))
				return;
			gestureRecognizer.View?.RemoveGestureRecognizer (gestureRecognizer);
			gestureRecognizers.Add (gestureRecognizer);
			gestureRecognizer.View = this;
		}

		public virtual void RemoveGestureRecognizer (UIGestureRecognizer gestureRecognizer)
		{
			if (gestureRecognizer is not null && gestureRecognizers.Remove (gestureRecognizer))
				gestureRecognizer.View = null;
		}

		public IEnumerator<UIView> GetEnumerator () => ((IEnumerable<UIView>) subviews.ToArray ()).GetEnumerator ();
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator () => GetEnumerator ();

		public void Add (UIView view) => AddSubview (view);

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}
	}
}
