// Stand-in for ObjCRuntime.Runtime (iOS SDK): the map between native handles and their managed
// objects. Handles are the ones the objects were made with (a stand-in handle when native init
// answered nil).
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime {
	public enum Arch {
		DEVICE,
		SIMULATOR,
	}

	public static partial class Runtime {
		static readonly ConcurrentDictionary<IntPtr, WeakReference<object>> objects = new ();

		public static Arch Arch = RuntimeInformation.ProcessArchitecture == Architecture.Arm64 ? Arch.DEVICE : Arch.SIMULATOR;

		public static bool IsARM64CallingConvention => RuntimeInformation.ProcessArchitecture == Architecture.Arm64;

		/// <summary>
		/// A unique pointer-sized value that stands for a native object or class the runtime
		/// stand-in did not make: a small unmanaged block, never freed, so no value is handed out twice.
		/// </summary>
		internal static IntPtr AllocateFakeHandle () => Marshal.AllocHGlobal (16);

		/// <summary>A stand-in handle for a Core Foundation / Core Graphics object made here.</summary>
		public static NativeHandle AllocateFakeHandleForNative () => AllocateFakeHandle ();

		internal static void RegisterNSObject (NSObject obj, IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				objects [handle] = new WeakReference<object> (obj);
		}

		internal static void UnregisterNSObject (NSObject obj, IntPtr handle)
		{
			if (handle == IntPtr.Zero || !objects.TryGetValue (handle, out var wr))
				return;
			if (!wr.TryGetTarget (out var target) || ReferenceEquals (target, obj))
				objects.TryRemove (new KeyValuePair<IntPtr, WeakReference<object>> (handle, wr));
		}

		static object Lookup (IntPtr handle)
		{
			if (handle != IntPtr.Zero && objects.TryGetValue (handle, out var wr) && wr.TryGetTarget (out var o))
				return o;
			return null;
		}

		public static NSObject TryGetNSObject (IntPtr ptr) => Lookup (ptr) as NSObject;

		public static NSObject GetNSObject (IntPtr ptr) => GetNSObject<NSObject> (ptr, false);
		public static NSObject GetNSObject (NativeHandle ptr) => GetNSObject<NSObject> (ptr.Handle, false);

		public static T GetNSObject<T> (IntPtr ptr) where T : NSObject => GetNSObject<T> (ptr, false);
		public static T GetNSObject<T> (NativeHandle ptr) where T : NSObject => GetNSObject<T> (ptr.Handle, false);
		public static T GetNSObject<T> (NativeHandle ptr, bool owns) where T : NSObject => GetNSObject<T> (ptr.Handle, owns);

		public static T GetNSObject<T> (IntPtr ptr, bool owns) where T : NSObject
		{
			if (ptr == IntPtr.Zero)
				return null;
			var existing = Lookup (ptr);
			if (existing is T t)
				return t;
			return (T) ConstructWrapper (typeof (T), ptr, owns);
		}

		public static T GetINativeObject<T> (IntPtr ptr, bool owns) where T : class, INativeObject
		{
			if (ptr == IntPtr.Zero)
				return null;
			var existing = Lookup (ptr);
			if (existing is T t)
				return t;
			var type = typeof (T);
			if (type.IsInterface) {
				var proto = type.GetCustomAttribute<ProtocolAttribute> (false);
				type = proto?.WrapperType;
				if (type is null)
					return null;
			}
			return (T) ConstructWrapper (type, ptr, owns);
		}

		public static T GetINativeObject<T> (NativeHandle ptr, bool owns) where T : class, INativeObject => GetINativeObject<T> (ptr.Handle, owns);
		public static T GetINativeObject<T> (IntPtr ptr, bool forced_type, bool owns) where T : class, INativeObject => GetINativeObject<T> (ptr, owns);
		public static T GetINativeObject<T> (NativeHandle ptr, bool forced_type, bool owns) where T : class, INativeObject => GetINativeObject<T> (ptr.Handle, owns);

		/// <summary>Makes the managed wrapper of an existing native object through its handle constructor.</summary>
		static object ConstructWrapper (Type type, IntPtr ptr, bool owns)
		{
			if (type.IsAbstract)
				return null;
			const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			ConstructorInfo ctor;
			if ((ctor = type.GetConstructor (flags, null, new [] { typeof (NativeHandle), typeof (bool) }, null)) is not null)
				return ctor.Invoke (new object [] { new NativeHandle (ptr), owns });
			if ((ctor = type.GetConstructor (flags, null, new [] { typeof (NativeHandle) }, null)) is not null)
				return ctor.Invoke (new object [] { new NativeHandle (ptr) });
			if ((ctor = type.GetConstructor (flags, null, new [] { typeof (IntPtr), typeof (bool) }, null)) is not null)
				return ctor.Invoke (new object [] { ptr, owns });
			if ((ctor = type.GetConstructor (flags, null, new [] { typeof (IntPtr) }, null)) is not null)
				return ctor.Invoke (new object [] { ptr });
			return null;
		}

		public static void ConnectMethod (Type type, MethodInfo method, Selector selector) { }
		public static void RegisterAssembly (Assembly a) { }
	}
}
