// Stand-in for UIKit.UILabel (iOS SDK): a text view; its size fits its text by the font's metrics
// (an average glyph width of half the point size).
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("UILabel", true)]
	public class UILabel : UIView {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UILabel");

		string text;
		NSAttributedString attributedText;

		public UILabel () { }
		public UILabel (CGRect frame) : base (frame) { }
		protected UILabel (NSObjectFlag t) : base (t) { }
		protected internal UILabel (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string Text {
			get => text;
			set {
				text = value;
				attributedText = null;
				InvalidateIntrinsicContentSize ();
			}
		}

		public virtual NSAttributedString AttributedText {
			get => attributedText ?? (text is null ? null : new NSAttributedString (text));
			set {
				attributedText = value;
				text = value?.Value;
				InvalidateIntrinsicContentSize ();
			}
		}

		public virtual UIFont Font { get; set; } = UIFont.SystemFontOfSize (17);
		public virtual UIColor TextColor { get; set; } = UIColor.Label;
		public virtual UITextAlignment TextAlignment { get; set; } = UITextAlignment.Natural;
		public virtual UILineBreakMode LineBreakMode { get; set; } = UILineBreakMode.TailTruncation;
		public virtual nint Lines { get; set; } = 1;
		public virtual bool AdjustsFontSizeToFitWidth { get; set; }
		public virtual nfloat MinimumScaleFactor { get; set; }
		public virtual bool Enabled { get; set; } = true;
		public virtual bool Highlighted { get; set; }
		public virtual UIColor HighlightedTextColor { get; set; }
		public virtual nfloat PreferredMaxLayoutWidth { get; set; }

		/// <summary>The size of the text laid out in lines no wider than <paramref name="size"/>'s width.</summary>
		public override CGSize SizeThatFits (CGSize size)
		{
			var t = text ?? string.Empty;
			if (t.Length == 0)
				return CGSize.Empty;
			var font = Font ?? UIFont.SystemFontOfSize (17);
			double glyph = (double) font.PointSize * 0.5;
			double maxWidth = size.Width > 0 ? (double) size.Width : double.MaxValue;
			double width = 0, lineCount = 0;
			foreach (var line in t.Split ('\n')) {
				double w = line.Length * glyph;
				// Lines wrap by character count only, and the line break mode is ignored. UIKit
				// breaks lines as that mode says.
				double wraps = Lines == 1 ? 1 : Math.Max (1, Math.Ceiling (w / maxWidth));
				lineCount += wraps;
				width = Math.Max (width, Math.Min (w, maxWidth));
			}
			if (Lines > 0)
				lineCount = Math.Min (lineCount, (double) Lines);
			return new CGSize (Math.Ceiling (width), Math.Ceiling (lineCount * (double) font.LineHeight));
		}

		public override CGSize IntrinsicContentSize => SizeThatFits (new CGSize (PreferredMaxLayoutWidth, 0));
	}
}
