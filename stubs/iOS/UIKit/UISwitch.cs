// Stand-in for UIKit.UISwitch (iOS SDK): an on/off control. As on iOS, setting On from code raises
// no ValueChanged.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UISwitch", true)]
	public class UISwitch : UIControl {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UISwitch");

		public UISwitch () { }
		public UISwitch (CGRect frame) : base (frame) { }
		protected UISwitch (NSObjectFlag t) : base (t) { }
		protected internal UISwitch (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		bool on;
		public virtual bool On {
			get => on;
			set => SetState (value, false);
		}
		public virtual void SetState (bool newState, bool animated) => on = newState;

		public virtual UIColor OnTintColor { get; set; }
	}
}
