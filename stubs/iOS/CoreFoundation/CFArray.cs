// Stand-in for CoreFoundation.CFArray (iOS SDK): reads native arrays (here NSArray stand-ins).
using Foundation;
using ObjCRuntime;

namespace CoreFoundation {
	public class CFArray : INativeObject {
		readonly NSArray array;

		internal CFArray (NSArray array) { this.array = array; }

		public NativeHandle Handle => array.Handle;
		public nint Count => (nint) array.Count;

		public static T [] ArrayFromHandle<T> (NativeHandle handle) where T : class, INativeObject => NSArray.ArrayFromHandle<T> (handle);

		/// <summary>
		/// In this overload and the string one below, releaseHandle is ignored; the iOS bindings
		/// release the handle when it is true.
		/// </summary>
		public static T [] ArrayFromHandle<T> (NativeHandle handle, bool releaseHandle) where T : class, INativeObject => NSArray.ArrayFromHandle<T> (handle);

		public static string [] StringArrayFromHandle (NativeHandle handle) => NSArray.StringArrayFromHandle (handle);

		public static string [] StringArrayFromHandle (NativeHandle handle, bool releaseHandle) => NSArray.StringArrayFromHandle (handle);

		public static T [] ArrayFromHandleFunc<T> (NativeHandle handle, Func<NativeHandle, T> createObject)
		{
			var a = handle == IntPtr.Zero ? null : Runtime.GetNSObject<NSArray> (handle);
			if (a is null)
				return null;
			return a.Select (o => createObject (o.Handle)).ToArray ();
		}
	}
}
