// Stand-in for Foundation.NSMutableAttributedString (iOS SDK): an attributed string whose attributes can be added over ranges.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSMutableAttributedString", true)]
	public class NSMutableAttributedString : NSAttributedString {
		public NSMutableAttributedString () : base (string.Empty) { }
		public NSMutableAttributedString (string str) : base (str) { }
		public NSMutableAttributedString (string str, NSDictionary attributes) : base (str, attributes) { }
		public NSMutableAttributedString (NSAttributedString other) : base (other) { }
		protected NSMutableAttributedString (NSObjectFlag t) : base (t) { }
		protected internal NSMutableAttributedString (NativeHandle handle) : base (handle) { }

		public virtual void AddAttribute (NSString attributeName, NSObject value, NSRange range)
		{
			if (range.Location < 0 || range.Length < 0 || range.Location + range.Length > Length)
				throw new ArgumentOutOfRangeException (nameof (range));
			ranges.Add ((range, attributeName, value));
		}

		/// <summary>
		/// Only runs wholly inside range are dropped here; the real class also clears the
		/// overlapping part of runs crossing its edges.
		/// </summary>
		public virtual void RemoveAttribute (string name, NSRange range) => ranges.RemoveAll (r => r.name.ToString () == name && r.range.Location >= range.Location && r.range.Location + r.range.Length <= range.Location + range.Length);

		public virtual void Append (NSAttributedString attrString) => value += attrString?.Value ?? throw new ArgumentNullException (nameof (attrString));
	}
}
