// Stand-in for Foundation.NSUrl (iOS SDK): a URL, parsed with System.Uri.
using ObjCRuntime;

namespace Foundation {
	[Register ("NSURL", true)]
	public class NSUrl : NSObject {
		static readonly NativeHandle class_ptr = Class.GetHandle ("NSURL");

		readonly string text;
		readonly Uri uri;

		public NSUrl (string urlString) : base (NSObjectFlag.Empty)
		{
			text = urlString ?? throw new ArgumentNullException (nameof (urlString));
			Uri.TryCreate (urlString, UriKind.RelativeOrAbsolute, out uri);
			InitializeHandle (NativeHandle.Zero, "initWithString:");
		}

		public NSUrl (string path, bool isDir) : this (new Uri (System.IO.Path.GetFullPath (path) + (isDir && !path.EndsWith ('/') ? "/" : "")).AbsoluteUri) { }

		/// <summary>
		/// A URL made from a handle is empty here; the real one reads the native URL.
		/// </summary>
		protected internal NSUrl (NativeHandle handle) : base (handle) { text = string.Empty; }

		public override NativeHandle ClassHandle => class_ptr;

		/// <summary>Null when the string is not a valid URL, as on iOS.</summary>
		public static NSUrl FromString (string s) => s is not null && Uri.TryCreate (s, UriKind.Absolute, out _) ? new NSUrl (s) : null;

		public static NSUrl FromFilename (string url) => url is null ? null : new NSUrl (url, false);

		/// <summary>
		/// relativeToUrl is ignored here, while the real method resolves path against that base
		/// URL.
		/// </summary>
		public static NSUrl CreateFileUrl (string path, bool isDir, NSUrl relativeToUrl) => new NSUrl (path, isDir);

		public string AbsoluteString => uri is not null && uri.IsAbsoluteUri ? uri.AbsoluteUri : text;
		public string Scheme => uri is not null && uri.IsAbsoluteUri ? uri.Scheme : null;
		public string Host => uri is not null && uri.IsAbsoluteUri ? uri.Host : null;
		public string Path => uri is not null && uri.IsAbsoluteUri ? Uri.UnescapeDataString (uri.AbsolutePath) : text;
		public string Query => uri is not null && uri.IsAbsoluteUri && uri.Query.Length > 0 ? uri.Query.Substring (1) : null;
		public string Fragment => uri is not null && uri.IsAbsoluteUri && uri.Fragment.Length > 0 ? uri.Fragment.Substring (1) : null;
		public string LastPathComponent => System.IO.Path.GetFileName (Path?.TrimEnd ('/') ?? "");
		public bool IsFileUrl => Scheme == "file";

		public override string Description => AbsoluteString;

		public static implicit operator Uri (NSUrl url) => url?.uri;
		public static implicit operator NSUrl (Uri uri) => uri is null ? null : new NSUrl (uri.OriginalString);

		public override bool Equals (object obj) => obj is NSUrl u && u.AbsoluteString == AbsoluteString;
		public override int GetHashCode () => AbsoluteString.GetHashCode ();
	}
}
