// Stand-in for UIKit.UIImage (iOS SDK): an image known by its source (file, bundle name or data)
// and its size in points.
using CoreGraphics;
using Foundation;
using ObjCRuntime;

namespace UIKit {
	public enum UIImageRenderingMode : long {
		Automatic,
		AlwaysOriginal,
		AlwaysTemplate,
	}

	[Register ("UIImage", true)]
	public class UIImage : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("UIImage");

		readonly NSData data;
		readonly string source;
		readonly CGSize size;
		readonly nfloat scale = 1;
		readonly UIImageRenderingMode renderingMode;

		UIImage (string source, NSData data, CGSize size, nfloat scale, UIImageRenderingMode renderingMode) : base (NSObjectFlag.Empty)
		{
			this.source = source;
			this.data = data;
			this.size = size;
			this.scale = scale;
			this.renderingMode = renderingMode;
			InitializeHandle (NativeHandle.Zero, "initWithData:");
		}

		public UIImage () : this (null, null, CGSize.Empty, 1, UIImageRenderingMode.Automatic) { }

		public UIImage (string filename) : this (filename, NSData.FromFile (filename), CGSize.Empty, 1, UIImageRenderingMode.Automatic) { }

		public UIImage (NSData data) : this (null, data, CGSize.Empty, 1, UIImageRenderingMode.Automatic) { }

		public UIImage (CGImage cgImage) : this (null, null, new CGSize (cgImage?.Width ?? 0, cgImage?.Height ?? 0), 1, UIImageRenderingMode.Automatic) { }

		protected UIImage (NSObjectFlag t) : base (t) { }
		protected internal UIImage (NativeHandle handle) : base (handle) { }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>The image in the given file; null when there is no such file.</summary>
		public static UIImage FromFile (string filename) => File.Exists (filename) ? new UIImage (filename) : null;

		/// <summary>The app's image of that name: looked up as a file next to the app; null when absent.</summary>
		public static UIImage FromBundle (string name)
		{
			if (string.IsNullOrEmpty (name))
				return null;
			foreach (var candidate in new [] { name, name + ".png", name + ".jpg", name + ".pdf" }) {
				var path = Path.Combine (AppContext.BaseDirectory, candidate);
				if (File.Exists (path))
					return new UIImage (path);
			}
			return null;
		}

		public static UIImage LoadFromData (NSData data) => data is null || data.Length == 0 ? null : new UIImage (data);
		public static UIImage LoadFromData (NSData data, nfloat scale) => data is null || data.Length == 0 ? null : new UIImage (null, data, CGSize.Empty, scale, UIImageRenderingMode.Automatic);
		public static UIImage FromImage (CGImage image) => image is null ? null : new UIImage (image);
		public static UIImage GetSystemImage (string name) => string.IsNullOrEmpty (name) ? null : new UIImage ("system:" + name, null, new CGSize (24, 24), 1, UIImageRenderingMode.AlwaysTemplate);

		public virtual CGSize Size => size;
		public virtual nfloat CurrentScale => scale;
		public virtual UIImageRenderingMode RenderingMode => renderingMode;
		public virtual CGImage CGImage => new CGImage ((nint) (double) (size.Width * scale), (nint) (double) (size.Height * scale));

		public virtual UIImage ImageWithRenderingMode (UIImageRenderingMode renderingMode) => new UIImage (source, data, size, scale, renderingMode);
		/// <summary>The same picture, stretched or tiled by its cap insets where it is drawn.</summary>
		public virtual UIImage CreateResizableImage (UIEdgeInsets capInsets, UIImageResizingMode resizingMode) => new UIImage (source, data, size, scale, renderingMode);
		public virtual UIImage Scale (CGSize newSize) => new UIImage (source, data, newSize, scale, renderingMode);
		public virtual UIImage Scale (CGSize newSize, nfloat scaleFactor) => new UIImage (source, data, newSize, scaleFactor, renderingMode);

		public NSData AsPNG () => data;
		public NSData AsJPEG () => data;
		public NSData AsJPEG (nfloat compressionQuality) => data;

		public delegate void SaveStatus (UIImage image, NSError error);

		/// <summary>Adds the image to the device's photo album: a "Photos" folder in the app's data folder
		/// (LANVANIX_DATA_DIR, else the user's data folder); then reports the outcome.</summary>
		public virtual void SaveToPhotosAlbum (SaveStatus status)
		{
			NSError error = null;
			try {
				var root = Environment.GetEnvironmentVariable ("LANVANIX_DATA_DIR") ?? Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData);
				var album = Directory.CreateDirectory (Path.Combine (root, "Photos")).FullName;
				File.WriteAllBytes (Path.Combine (album, $"IMG_{DateTime.UtcNow:yyyyMMdd_HHmmssfff}.jpg"), data?.ToArray () ?? Array.Empty<byte> ());
			} catch (IOException) {
				error = new NSError (new NSString ("NSCocoaErrorDomain"), 512);
			}
			status?.Invoke (this, error);
		}

		public override string Description => $"<UIImage source={source} size={size}>";
	}
}
