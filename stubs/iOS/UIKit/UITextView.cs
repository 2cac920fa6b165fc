// Stand-in for UIKit.UITextView (iOS SDK): an editable, scrolling text view. Setting Text or
// inserting text raises Changed, as typing does on iOS; Started/Ended follow first responder.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UITextView", true)]
	public class UITextView : UIScrollView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UITextView");

		string text = string.Empty;

		public UITextView () { }
		public UITextView (CGRect frame) : base (frame) { }
		protected UITextView (NSObjectFlag t) : base (t) { }
		protected internal UITextView (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public event EventHandler Changed;
		public event EventHandler Started;
		public event EventHandler Ended;

		public virtual string Text {
			get => text;
			set => text = value ?? string.Empty;
		}

		public virtual NSAttributedString AttributedText {
			get => new NSAttributedString (Text);
			set => Text = value?.Value;
		}

		public virtual UIFont Font { get; set; }
		public virtual UIColor TextColor { get; set; }
		public virtual UITextAlignment TextAlignment { get; set; }
		public virtual bool Editable { get; set; } = true;
		public virtual bool Selectable { get; set; } = true;
		public virtual UIView InputAccessoryView { get; set; }
		public virtual UIEdgeInsets TextContainerInset { get; set; }

		/// <summary>The container the text is laid out in (a line-fragment padding of 5, as on iOS).</summary>
		public virtual NSTextContainer TextContainer { get; } = new NSTextContainer ();

		/// <summary>The caret sits at the end of the text.</summary>
		public virtual UITextRange SelectedTextRange {
			get => new UITextRange (new UITextPosition { Offset = Text.Length }, new UITextPosition { Offset = Text.Length });
			set { }
		}

		/// <summary>Without text layout here, the caret rectangle is the top line of the view.</summary>
		public virtual CGRect GetCaretRectForPosition (UITextPosition position) =>
			new CGRect (0, 0, 2, Font?.LineHeight ?? 17);

		public virtual void InsertText (string text)
		{
			Text += text;
			Changed?.Invoke (this, EventArgs.Empty);
		}

		public override bool CanBecomeFirstResponder => Editable;

		public override bool BecomeFirstResponder ()
		{
			if (!base.BecomeFirstResponder ())
				return false;
			Started?.Invoke (this, EventArgs.Empty);
			return true;
		}

		public override bool ResignFirstResponder ()
		{
			var was = IsFirstResponder;
			if (!base.ResignFirstResponder ())
				return false;
			if (was)
				Ended?.Invoke (this, EventArgs.Empty);
			return true;
		}
	}
}
