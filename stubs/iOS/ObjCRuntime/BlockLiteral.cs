// Stand-in for ObjCRuntime.BlockLiteral (iOS SDK): an Objective-C block made from a managed
// delegate. Laid out as a native block; the delegate is kept through a GCHandle in the block.
using System.Runtime.InteropServices;

namespace ObjCRuntime {
	[StructLayout (LayoutKind.Sequential)]
	public unsafe struct BlockLiteral : IDisposable {
		IntPtr isa;
		int flags;
		int reserved;
		IntPtr invoke;
		IntPtr block_descriptor;
		IntPtr local_handle;
		IntPtr global_handle;

		/// <summary>Makes a block whose invoke function is <paramref name="trampoline"/> and whose target is <paramref name="context"/>.</summary>
		public BlockLiteral (void* trampoline, object context, Type trampolineType, string trampolineMethod)
		{
			isa = IntPtr.Zero;
			flags = 0;
			reserved = 0;
			invoke = (IntPtr) trampoline;
			block_descriptor = IntPtr.Zero;
			local_handle = context is null ? IntPtr.Zero : GCHandle.ToIntPtr (GCHandle.Alloc (context));
			global_handle = IntPtr.Zero;
		}

		public BlockLiteral (void* trampoline, object context, string trampolineSignature)
			: this (trampoline, context, (Type) null, null)
		{
		}

		public IntPtr Invoke => invoke;

		public object Target {
			get {
				var h = global_handle != IntPtr.Zero ? global_handle : local_handle;
				return h == IntPtr.Zero ? null : GCHandle.FromIntPtr (h).Target;
			}
		}

		public T GetDelegateForBlock<T> () where T : class
		{
			if (invoke == IntPtr.Zero)
				return null;
			return (T) (object) Marshal.GetDelegateForFunctionPointer (invoke, typeof (T));
		}

		/// <summary>The managed delegate behind the block at <paramref name="block"/>, or null.</summary>
		public static T GetTarget<T> (IntPtr block) where T : class
		{
			if (block == IntPtr.Zero)
				return null;
			return ((BlockLiteral*) block)->Target as T;
		}

		public static bool IsManagedBlock (IntPtr block) => block != IntPtr.Zero && ((BlockLiteral*) block)->local_handle != IntPtr.Zero;

		public void CleanupBlock () => Dispose ();

		public void Dispose ()
		{
			if (local_handle != IntPtr.Zero) {
				GCHandle.FromIntPtr (local_handle).Free ();
				local_handle = IntPtr.Zero;
			}
			if (global_handle != IntPtr.Zero) {
				GCHandle.FromIntPtr (global_handle).Free ();
				global_handle = IntPtr.Zero;
			}
		}
	}
}
