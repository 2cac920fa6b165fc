// Stand-in for UIKit.UITextField (iOS SDK): a one-line editable text control. Setting Text does not
// raise events (as on iOS); InsertText does, as typing does.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITextField", true)]
	public class UITextField : UIControl {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UITextField");

		string text = string.Empty;

		public UITextField () { }
		public UITextField (CGRect frame) : base (frame) { }
		protected UITextField (NSObjectFlag t) : base (t) { }
		protected internal UITextField (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public event EventHandler EditingChanged;

		public virtual string Text {
			get => text;
			set => text = value ?? string.Empty;
		}

		public virtual string Placeholder { get; set; }
		public virtual UIFont Font { get; set; }
		public virtual UIColor TextColor { get; set; }
		public virtual UITextAlignment TextAlignment { get; set; }
		public virtual UITextBorderStyle BorderStyle { get; set; }
		public virtual bool SecureTextEntry { get; set; }
		public virtual UIView InputAccessoryView { get; set; }

		public virtual void InsertText (string text)
		{
			// The text is appended at the end; UIKit inserts it at the cursor and replaces any
			// selected text.
			Text += text;
			EditingChanged?.Invoke (this, EventArgs.Empty);
		}

		public override bool CanBecomeFirstResponder => Enabled;
	}
}
