// Stand-in host: the P/Invokes into the Objective-C runtime stand-in (native/objc_standin.c), and the
// mapping of every "libobjc" DllImport (the bindings' LIBOBJC_DYLIB) onto that library.
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Loader;

namespace ObjCRuntime {
	static class ObjCRuntimeNative {
		internal const string LIBOBJC_DYLIB = "/usr/lib/libobjc.dylib";
		internal const string StandInFileName = "libobjc_standin.so";

		static IntPtr library;

		[ModuleInitializer]
		internal static void Initialize ()
		{
			AssemblyLoadContext.Default.ResolvingUnmanagedDll += Resolve;
		}

		static IntPtr Resolve (Assembly assembly, string name)
		{
			if (name is null || !name.Contains ("objc", StringComparison.OrdinalIgnoreCase))
				return IntPtr.Zero;
			return Load ();
		}

		internal static IntPtr Load ()
		{
			if (library != IntPtr.Zero)
				return library;
			foreach (var dir in new [] { Path.GetDirectoryName (typeof (ObjCRuntimeNative).Assembly.Location), AppContext.BaseDirectory, Path.GetDirectoryName (Assembly.GetEntryAssembly ()?.Location ?? string.Empty) }) {
				if (string.IsNullOrEmpty (dir))
					continue;
				var path = Path.Combine (dir, StandInFileName);
				if (File.Exists (path) && NativeLibrary.TryLoad (path, out library))
					return library;
			}
			return IntPtr.Zero;
		}

		[DllImport (LIBOBJC_DYLIB, CharSet = CharSet.Ansi, EntryPoint = "objc_getClass")]
		static extern IntPtr objc_getClass_native (string name);

		[DllImport (LIBOBJC_DYLIB, CharSet = CharSet.Ansi, EntryPoint = "sel_registerName")]
		static extern IntPtr sel_registerName_native (string name);

		/// <summary>The class of that name in the runtime (nil when the runtime library is not there).</summary>
		internal static IntPtr objc_getClass (string name)
		{
			try {
				return objc_getClass_native (name);
			} catch (DllNotFoundException) {
				return IntPtr.Zero;
			}
		}

		internal static IntPtr sel_registerName (string name)
		{
			try {
				return sel_registerName_native (name);
			} catch (DllNotFoundException) {
				return IntPtr.Zero;
			}
		}

		[DllImport (LIBOBJC_DYLIB, CharSet = CharSet.Ansi)]
		internal static extern IntPtr objc_allocateClassPair (IntPtr superclass, string name, nint extraBytes);

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_msgSend")]
		static extern IntPtr objc_msgSend_native (IntPtr receiver, IntPtr selector);

		internal static IntPtr objc_msgSend (IntPtr receiver, IntPtr selector)
		{
			try {
				return objc_msgSend_native (receiver, selector);
			} catch (DllNotFoundException) {
				return IntPtr.Zero;
			}
		}

		[DllImport (LIBOBJC_DYLIB)]
		internal static extern IntPtr objc_msgSendSuper (IntPtr super, IntPtr selector);

		[DllImport (LIBOBJC_DYLIB, EntryPoint = "objc_standin_answer")]
		static extern void objc_standin_answer_native (IntPtr selector, IntPtr obj);

		/// <summary>
		/// What the runtime stand-in answers for a selector where the code reads a nil answer and throws, as
		/// the native object would answer before anything is set on it.
		/// </summary>
		static readonly Dictionary<string, Func<Foundation.NSObject>> answers = new () {
			// A DevExpress editor's text as shown (EditBaseHandler reads its Value): empty.
			["displayText"] = () => new Foundation.NSAttributedString (string.Empty),
		};

		/// <summary>The answer objects, kept alive as the map of handles holds them weakly.</summary>
		static readonly List<Foundation.NSObject> answered = new ();

		/// <summary>Gives the runtime stand-in its answer for the selector just registered, if it has one.</summary>
		internal static void Answer (IntPtr selector, string name)
		{
			if (!answers.TryGetValue (name, out var make))
				return;
			var obj = make ();
			lock (answered)
				answered.Add (obj);
			try {
				objc_standin_answer_native (selector, obj.Handle);
			} catch (DllNotFoundException) {
			}
		}
	}
}
