// Stand-in for UIKit.UIControl (iOS SDK): a view with a state (enabled, selected, highlighted) and
// target-action events, raised for real by SendActionForControlEvents.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UIControl", true)]
	public class UIControl : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIControl");

		readonly List<(EventHandler handler, UIControlEvent events)> targets = new ();

		public UIControl () { }
		public UIControl (CGRect frame) : base (frame) { }
		protected UIControl (NSObjectFlag t) : base (t) { }
		protected internal UIControl (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual bool Enabled { get; set; } = true;
		public virtual bool Selected { get; set; }
		public virtual bool Highlighted { get; set; }

		/// <summary>
		/// Focused comes from IsFirstResponder here, whereas UIKit sets it from the focus system.
		/// </summary>
		public virtual UIControlState State =>
			(Enabled ? UIControlState.Normal : UIControlState.Disabled) |
			(Selected ? UIControlState.Selected : 0) |
			(Highlighted ? UIControlState.Highlighted : 0) |
			(IsFirstResponder ? UIControlState.Focused : 0);

		public virtual UIControlContentVerticalAlignment VerticalAlignment { get; set; }
		public virtual UIControlContentHorizontalAlignment HorizontalAlignment { get; set; }

		public void AddTarget (EventHandler notification, UIControlEvent events) => targets.Add ((notification, events));

		public void RemoveTarget (EventHandler notification, UIControlEvent events) => targets.RemoveAll (t => t.handler == notification && t.events == events);

		public virtual void SendActionForControlEvents (UIControlEvent events)
		{
			foreach (var (handler, ev) in targets.ToArray ())
				if ((ev & events) != 0)
					handler (this, EventArgs.Empty);
		}

		public event EventHandler TouchUpInside { add => AddTarget (value, UIControlEvent.TouchUpInside); remove => RemoveTarget (value, UIControlEvent.TouchUpInside); }
		public event EventHandler TouchDown { add => AddTarget (value, UIControlEvent.TouchDown); remove => RemoveTarget (value, UIControlEvent.TouchDown); }
		public event EventHandler ValueChanged { add => AddTarget (value, UIControlEvent.ValueChanged); remove => RemoveTarget (value, UIControlEvent.ValueChanged); }
		public event EventHandler PrimaryActionTriggered { add => AddTarget (value, UIControlEvent.PrimaryActionTriggered); remove => RemoveTarget (value, UIControlEvent.PrimaryActionTriggered); }
		public event EventHandler EditingChanged { add => AddTarget (value, UIControlEvent.EditingChanged); remove => RemoveTarget (value, UIControlEvent.EditingChanged); }
		public event EventHandler EditingDidBegin { add => AddTarget (value, UIControlEvent.EditingDidBegin); remove => RemoveTarget (value, UIControlEvent.EditingDidBegin); }
		public event EventHandler EditingDidEnd { add => AddTarget (value, UIControlEvent.EditingDidEnd); remove => RemoveTarget (value, UIControlEvent.EditingDidEnd); }

		public static new UIControlAppearance Appearance => new UIControlAppearance (UIAppearance.GetAppearance (class_ptr));

		public class UIControlAppearance : UIViewAppearance {
			protected internal UIControlAppearance (IntPtr handle) : base (handle) { }
		}
	}

	public enum UIControlContentVerticalAlignment : long {
		Center = 0,
		Top = 1,
		Bottom = 2,
		Fill = 3,
	}

	public enum UIControlContentHorizontalAlignment : long {
		Center = 0,
		Left = 1,
		Right = 2,
		Fill = 3,
		Leading = 4,
		Trailing = 5,
	}
}
