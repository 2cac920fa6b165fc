// Stand-in for Foundation.NSRange (iOS SDK).
namespace Foundation {
	public struct NSRange : IEquatable<NSRange> {
		public nint Location;
		public nint Length;

		public static readonly nint NotFound = nint.MaxValue;

		public NSRange (nint start, nint len) { Location = start; Length = len; }
		public NSRange (long start, long len) { Location = (nint) start; Length = (nint) len; }

		public bool Equals (NSRange other) => Location == other.Location && Length == other.Length;
		public override bool Equals (object obj) => obj is NSRange r && Equals (r);
		public override int GetHashCode () => HashCode.Combine (Location, Length);
		public override string ToString () => $"[Location={Location},Length={Length}]";
	}
}
