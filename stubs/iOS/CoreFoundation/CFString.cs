// Stand-in for CoreFoundation.CFString (iOS SDK): native strings made from managed ones. A native
// string here is an NSString stand-in, kept alive from CreateNative until ReleaseNative.
using System.Collections.Concurrent;
using Foundation;
using ObjCRuntime;

namespace CoreFoundation {
	public class CFString : INativeObject {
		static readonly ConcurrentDictionary<IntPtr, NSString> created = new ();

		readonly string str;
		readonly NSString native;

		public CFString (string str)
		{
			this.str = str ?? throw new ArgumentNullException (nameof (str));
			native = new NSString (str);
		}

		public NativeHandle Handle => native.Handle;

		public int Length => str.Length;

		public override string ToString () => str;

		public static implicit operator string (CFString x) => x?.str;
		public static implicit operator CFString (string s) => s is null ? null : new CFString (s);

		/// <summary>The string behind a native string handle (nil gives null).</summary>
		public static string FromHandle (NativeHandle handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			if (created.TryGetValue (handle, out var s))
				return s.ToString ();
			return Runtime.TryGetNSObject (handle)?.ToString ();
		}

		public static string FromHandle (NativeHandle handle, bool releaseHandle)
		{
			var s = FromHandle (handle);
			if (releaseHandle)
				ReleaseNative (handle);
			return s;
		}

		/// <summary>Makes a native string of <paramref name="value"/>; the caller frees it with ReleaseNative.</summary>
		public static NativeHandle CreateNative (string value)
		{
			if (value is null)
				return NativeHandle.Zero;
			var ns = new NSString (value);
			created [ns.Handle] = ns;
			return ns.Handle;
		}

		public static void ReleaseNative (NativeHandle handle)
		{
			if (handle != IntPtr.Zero)
				created.TryRemove (handle, out _);
		}
	}
}
