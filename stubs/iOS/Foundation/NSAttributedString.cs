// Stand-in for Foundation.NSAttributedString (iOS SDK): a string with attributes over ranges.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSAttributedString", true)]
	public class NSAttributedString : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSAttributedString");

		internal string value = string.Empty;
		internal readonly NSDictionary attributes;
		internal readonly List<(NSRange range, NSString name, NSObject value)> ranges = new ();

		public NSAttributedString (string str) : this (str, (NSDictionary) null) { }

		public NSAttributedString (string str, NSDictionary attributes) : base (NSObjectFlag.Empty)
		{
			value = str ?? throw new ArgumentNullException (nameof (str));
			this.attributes = attributes ?? new NSDictionary ();
			InitializeHandle (NativeHandle.Zero, "initWithString:attributes:");
		}

		public NSAttributedString (NSAttributedString other) : this (other?.value ?? throw new ArgumentNullException (nameof (other)), other.attributes) { }

		protected NSAttributedString (NSObjectFlag t) : base (t) { attributes = new NSDictionary (); }
		protected internal NSAttributedString (NativeHandle handle) : base (handle) { attributes = new NSDictionary (); }

		public override NativeHandle ClassHandle => class_ptr;

		public virtual string Value => value;
		public virtual nint Length => value.Length;

		/// <summary>The attributes at <paramref name="location"/>: the string's own plus those of the ranges that cover it.</summary>
		public NSDictionary GetAttributes (nint location, out NSRange effectiveRange)
		{
			// The effective range is always the whole string in this stub, while Foundation gives
			// the run of equal attributes that holds the location.
			effectiveRange = new NSRange (0, value.Length);
			var d = new NSMutableDictionary (attributes);
			foreach (var (range, name, v) in ranges)
				if (location >= range.Location && location < range.Location + range.Length)
					d [name] = v;
			return d;
		}

		/// <summary>
		/// The substring keeps only the string-wide attributes here, unlike Foundation, which keeps
		/// those of the ranges too.
		/// </summary>
		public NSAttributedString Substring (nint start, nint len) => new NSAttributedString (value.Substring ((int) start, (int) len), attributes);

		public override string Description => value;
		public override string ToString () => value;
	}
}
