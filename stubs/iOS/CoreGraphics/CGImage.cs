// Stand-in for CoreGraphics.CGImage (iOS SDK): a bitmap known by its pixel size.
using ObjCRuntime;

namespace CoreGraphics {
	public class CGImage : INativeObject, IDisposable {
		readonly NativeHandle handle = Runtime.AllocateFakeHandleForNative ();

		public CGImage (nint width, nint height)
		{
			Width = width;
			Height = height;
		}

		public NativeHandle Handle => handle;
		public nint Width { get; }
		public nint Height { get; }

		public void Dispose () { }
	}
}
