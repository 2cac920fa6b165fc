// Stand-in for ObjCRuntime.Selector (iOS SDK): selectors are registered with the Objective-C runtime stand-in.
using System.Collections.Concurrent;

namespace ObjCRuntime {
	public class Selector : IEquatable<Selector>, INativeObject {
		static readonly ConcurrentDictionary<string, IntPtr> handles = new ();
		static readonly ConcurrentDictionary<IntPtr, string> names = new ();

		readonly NativeHandle handle;
		readonly string name;

		public Selector (string name)
		{
			this.name = name;
			handle = GetHandle (name);
		}

		public Selector (NativeHandle sel)
		{
			handle = sel;
			// A handle that was never registered through this class gets a null name here, where
			// the SDK asks the runtime for the selector's name.
			names.TryGetValue (sel, out name);
		}

		public NativeHandle Handle => handle;
		public string Name => name;

		/// <summary>Returns the selector's handle; the same name always gives the same handle.</summary>
		public static NativeHandle GetHandle (string name)
		{
			if (name is null)
				throw new ArgumentNullException (nameof (name));
			return handles.GetOrAdd (name, n => {
				IntPtr h = ObjCRuntimeNative.sel_registerName (n);
				// When the runtime library cannot be loaded, a unique unmanaged block stands in
				// for the selector, where the SDK always gets the handle from the runtime.
				if (h == IntPtr.Zero)
					h = Runtime.AllocateFakeHandle ();
				names [h] = n;
				ObjCRuntimeNative.Answer (h, n);
				return h;
			});
		}

		public static Selector Register (NativeHandle handle) => new Selector (handle);
		public static Selector FromHandle (NativeHandle sel) => sel == IntPtr.Zero ? null : new Selector (sel);

		public static bool operator == (Selector left, Selector right)
		{
			if (left is null)
				return right is null;
			if (right is null)
				return false;
			return left.handle == right.handle;
		}
		public static bool operator != (Selector left, Selector right) => !(left == right);

		public bool Equals (Selector other) => other is not null && other.handle == handle;
		public override bool Equals (object obj) => obj is Selector s && Equals (s);
		public override int GetHashCode () => handle.GetHashCode ();
		public override string ToString () => name;
	}
}
