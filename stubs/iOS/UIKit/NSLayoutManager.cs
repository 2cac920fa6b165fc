// Stand-in for UIKit.NSLayoutManager (iOS SDK): lays text out in its containers with the font's metrics
// estimated (glyphs half the point size wide, lines 1.2 times as high), one glyph per character,
// wrapping at the container's width.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	[Register ("NSLayoutManager", true)]
	public class NSLayoutManager : NSObject {
		readonly List<NSTextContainer> containers = new ();

		public NSLayoutManager () : base (NSObjectFlag.Empty) { InitializeHandle (NativeHandle.Zero, "init"); }
		protected internal NSLayoutManager (NativeHandle handle) : base (handle) { }

		public virtual NSTextStorage TextStorage { get; set; }
		public virtual NSTextContainer [] TextContainers => containers.ToArray ();

		public virtual void AddTextContainer (NSTextContainer container)
		{
			// The container is not given a reference back to this manager here, unlike TextKit,
			// which sets the container's layout manager.
			if (container is not null && !containers.Contains (container))
				containers.Add (container);
		}

		public virtual nuint NumberOfGlyphs => (nuint) (TextStorage?.Length ?? 0);

		/// <summary>Characters and glyphs correspond one to one here.</summary>
		public virtual NSRange GetCharacterRange (NSRange glyphRange, out NSRange actualGlyphRange)
		{
			actualGlyphRange = glyphRange;
			return glyphRange;
		}

		public virtual NSRange GetGlyphRange (NSRange charRange, out NSRange actualCharRange)
		{
			actualCharRange = charRange;
			return charRange;
		}

		UIFont FontAt (nint index)
		{
			if (TextStorage is null || TextStorage.Length == 0)
				return UIFont.SystemFontOfSize (17);
			var attrs = TextStorage.GetAttributes (Math.Min (index, TextStorage.Length - 1), out _);
			// Text with no font attribute is measured here in the 17-point system font, where
			// TextKit uses its default of 12-point Helvetica.
			return attrs.ObjectForKey (UIStringAttributeKey.Font) as UIFont ?? UIFont.SystemFontOfSize (17);
		}

		/// <summary>The rectangle covering the glyphs of <paramref name="glyphRange"/> in <paramref name="container"/>.</summary>
		public virtual CGRect GetBoundingRect (NSRange glyphRange, NSTextContainer container)
		{
			var text = TextStorage?.Value ?? string.Empty;
			var font = FontAt (glyphRange.Location);
			double glyph = (double) font.PointSize * 0.5, line = (double) font.LineHeight;
			double pad = container is null ? 0 : (double) container.LineFragmentPadding;
			double width = container is null ? double.MaxValue : (double) container.Size.Width - 2 * pad;
			double x = 0, y = 0;
			CGRect result = CGRect.Null;
			for (int i = 0; i <= text.Length && i < glyphRange.Location + Math.Max (glyphRange.Length, 1); i++) {
				if (i < text.Length && text [i] == '\n') {
					if (i >= glyphRange.Location)
						result = CGRect.Union (result, new CGRect (pad + x, y, 0, line));
					x = 0;
					y += line;
					continue;
				}
				if (x + glyph > width && x > 0) {
					x = 0;
					y += line;
				}
				if (i >= glyphRange.Location)
					result = CGRect.Union (result, new CGRect (pad + x, y, i < text.Length ? glyph : 0, line));
				x += glyph;
			}
			return result.IsNull () ? CGRect.Empty : result;
		}

		public virtual CGRect GetUsedRect (NSTextContainer container) => GetBoundingRect (new NSRange (0, TextStorage?.Length ?? 0), container);
	}
}
