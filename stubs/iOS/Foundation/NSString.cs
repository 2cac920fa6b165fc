// Stand-in for Foundation.NSString (iOS SDK): an immutable string.
using CoreFoundation;
using ObjCRuntime;

namespace Foundation {
	[Register ("NSString", true)]
	public class NSString : NSObject, IComparable<NSString> {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSString");

		public static readonly NSString Empty = new NSString (string.Empty);

		readonly string value;

		public NSString () : this (string.Empty) { }

		public NSString (string str) : base (NSObjectFlag.Empty)
		{
			if (str is null)
				throw new ArgumentNullException (nameof (str));
			value = str;
			InitializeHandle (NativeHandle.Zero, "initWithString:");
		}

		protected internal NSString (NativeHandle handle) : base (handle)
		{
			// A string made from a handle is empty here; the real NSString reads its text from the
			// native object.
			value = string.Empty;
		}

		protected NSString (NSObjectFlag t) : base (t)
		{
			value = string.Empty;
		}

		public override NativeHandle ClassHandle => class_ptr;

		public nint Length => value.Length;

		public override string Description => value;

		public override string ToString () => value;

		public static implicit operator string (NSString str) => str?.value;
		public static explicit operator NSString (string str) => str is null ? null : new NSString (str);

		public static string FromHandle (NativeHandle usrhandle) => CFString.FromHandle (usrhandle);

		public static NativeHandle CreateNative (string str) => CFString.CreateNative (str);
		public static void ReleaseNative (NativeHandle handle) => CFString.ReleaseNative (handle);

		public override bool Equals (object obj) => obj is NSString s ? s.value == value : (obj is string str && str == value);
		public override int GetHashCode () => value.GetHashCode ();
		public override bool IsEqual (NSObject anObject) => Equals (anObject);

		public int CompareTo (NSString other) => string.CompareOrdinal (value, other?.value);

		public static bool Equals (NSString a, NSString b) => a is null ? b is null : a.Equals (b);
	}
}
