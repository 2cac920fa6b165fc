// Stand-in for UIKit.UIGraphics (iOS SDK): the stack of image contexts. An image made from one has the
// context's size and scale (no pixels are drawn here).
using CoreGraphics;

namespace UIKit {
	public static class UIGraphics {
		sealed class ImageContext {
			public CGContext Context = new CGContext ();
			public CGSize Size;
			public nfloat Scale;
		}

		[ThreadStatic]
		static Stack<ImageContext> contexts;

		static Stack<ImageContext> Contexts => contexts ??= new Stack<ImageContext> ();

		public static void BeginImageContext (CGSize size) => BeginImageContextWithOptions (size, false, 1);

		/// <summary>A scale of 0 means the screen's scale, as on iOS.</summary>
		public static void BeginImageContextWithOptions (CGSize size, bool opaque, nfloat scale) =>
			Contexts.Push (new ImageContext { Size = size, Scale = scale == 0 ? UIScreen.MainScreen.Scale : scale });

		public static CGContext GetCurrentContext () => Contexts.Count > 0 ? Contexts.Peek ().Context : null;

		public static UIImage GetImageFromCurrentImageContext ()
		{
			if (Contexts.Count == 0)
				return null;
			var c = Contexts.Peek ();
			return new UIImage (new CGImage ((nint) (double) (c.Size.Width * c.Scale), (nint) (double) (c.Size.Height * c.Scale))).Scale (c.Size, c.Scale);
		}

		public static void EndImageContext ()
		{
			if (Contexts.Count > 0)
				Contexts.Pop ();
		}

		public static void PushContext (CGContext ctx) => Contexts.Push (new ImageContext { Context = ctx });
		public static void PopContext () => EndImageContext ();
	}
}
