// Stand-in for CoreGraphics.CGColor (iOS SDK): an RGBA color.
using ObjCRuntime;

namespace CoreGraphics {
	public class CGColor : INativeObject, IDisposable, IEquatable<CGColor> {
		readonly nfloat [] components;
		readonly NativeHandle handle = Runtime.AllocateFakeHandleForNative ();

		public CGColor (nfloat red, nfloat green, nfloat blue, nfloat alpha) { components = new [] { red, green, blue, alpha }; }
		public CGColor (nfloat red, nfloat green, nfloat blue) : this (red, green, blue, 1) { }
		/// <summary>
		/// Gray is kept as three equal RGB parts, so NumberOfComponents is 4, where a gray CGColor
		/// has 2 (gray and alpha).
		/// </summary>
		public CGColor (nfloat gray, nfloat alpha) : this (gray, gray, gray, alpha) { }
		public CGColor (CGColor source, nfloat alpha) : this (source.components [0], source.components [1], source.components [2], alpha) { }

		public NativeHandle Handle => handle;

		public nfloat [] Components => (nfloat []) components.Clone ();
		public nint NumberOfComponents => components.Length;
		public nfloat Alpha => components [3];

		public static CGColor CreateSrgb (nfloat red, nfloat green, nfloat blue, nfloat alpha) => new CGColor (red, green, blue, alpha);
		public static CGColor CreateGenericGrayGamma2_2 (nfloat gray, nfloat alpha) => new CGColor (gray, alpha);

		public bool Equals (CGColor other) => other is not null && components.SequenceEqual (other.components);
		public override bool Equals (object obj) => obj is CGColor c && Equals (c);
		public override int GetHashCode () => HashCode.Combine (components [0], components [1], components [2], components [3]);
		public override string ToString () => $"CGColor({components [0]}, {components [1]}, {components [2]}, {components [3]})";

		public void Dispose () { }
	}
}
