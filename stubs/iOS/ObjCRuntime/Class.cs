// Stand-in for ObjCRuntime.Class (iOS SDK): Objective-C classes, looked up in the runtime stand-in.
using System.Collections.Concurrent;
using System.Reflection;
using Foundation;

namespace ObjCRuntime {
	public class Class : INativeObject {
		static readonly ConcurrentDictionary<string, IntPtr> handles = new ();
		static readonly ConcurrentDictionary<IntPtr, string> names = new ();
		static readonly ConcurrentDictionary<IntPtr, Type> types = new ();

		/// <summary>
		/// False here; in the iOS SDK it defaults to true, so a native init that gives nil throws.
		/// </summary>
		public static bool ThrowOnInitFailure = false;

		readonly NativeHandle handle;

		public Class (string name) { handle = GetHandle (name); }
		public Class (Type type) { handle = GetHandle (type); }
		public Class (NativeHandle handle) { this.handle = handle; }
		public Class (NativeHandle handle, bool owns) { this.handle = handle; }

		public NativeHandle Handle => handle;
		public string Name => names.TryGetValue (handle, out var n) ? n : null;
		/// <summary>
		/// Always zero here; the real property returns the native superclass handle.
		/// </summary>
		public NativeHandle SuperClass => IntPtr.Zero;

		/// <summary>
		/// The runtime stand-in knows no classes, so every name gets its own stable handle here;
		/// the same name always gives the same handle.
		/// </summary>
		public static NativeHandle GetHandle (string name)
		{
			if (name is null)
				return NativeHandle.Zero;
			return handles.GetOrAdd (name, n => {
				IntPtr h = ObjCRuntimeNative.objc_getClass (n);
				if (h == IntPtr.Zero)
					h = Runtime.AllocateFakeHandle ();
				names [h] = n;
				return h;
			});
		}

		public static NativeHandle GetHandle (Type type)
		{
			if (type is null)
				return NativeHandle.Zero;
			var h = GetHandle (GetName (type));
			types.TryAdd (h, type);
			return h;
		}

		public static NativeHandle GetHandleIntrinsic (string name) => GetHandle (name);

		public static Type Lookup (Class @class) => @class is null ? null : (types.TryGetValue (@class.Handle, out var t) ? t : null);

		internal static string GetName (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			if (reg is not null && !string.IsNullOrEmpty (reg.Name))
				return reg.Name;
			return type.FullName;
		}

		public override string ToString () => Name;
	}
}
