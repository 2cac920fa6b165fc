/*
 * Converts between Objective-C blocks and managed one-argument Action delegates taking bool, int
 * or NSObject, in both directions. Each SD class turns a managed delegate into a block whose
 * function pointer is its static Invoke; native code calls Invoke with the block and the argument,
 * and Invoke runs the delegate stored in that block. Each NID class goes the other way: Create
 * wraps a native block as a managed Action whose Invoke calls the block's own function through the
 * matching D delegate type. A bool crosses as a single byte in both directions.
 */
using System;
using System.Runtime.InteropServices;

using Foundation;
using ObjCRuntime;

namespace ObjCRuntime {
	// Block trampolines for the one-argument callbacks of the grid binding (DevExpress.iOS.Grid), kept
	// beside SDAction / NIDAction so that each trampoline has one copy.
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V0 {
			/// <summary>
			/// Native code calls this when the block runs, with the block pointer first and then
			/// the argument, as DActionArity1V0 describes. A block that holds no managed target is
			/// skipped instead of throwing.
			/// </summary>
			[UnmanagedCallersOnly]
			[UserDelegateType (typeof (global::System.Action<bool>))]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, byte arg0)
			{
				var del = BlockLiteral.GetTarget<global::System.Action<bool>> (block);
				// Any nonzero byte counts as true, so 2 gives true just as 1 does.
				if (del is not null)
					del (arg0 != 0);
			}

			internal static unsafe BlockLiteral CreateBlock (global::System.Action<bool> callback)
			{
				// Taking Invoke's address is allowed only because it is UnmanagedCallersOnly, and
				// the pointer type must match its parameters exactly.
				delegate* unmanaged<IntPtr, byte, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V0), nameof (Invoke));
			}

			/// <summary>
			/// A null callback gives the default BlockLiteral instead of reaching CreateBlock.
			/// </summary>
			internal static BlockLiteral CreateNullableBlock (global::System.Action<bool> callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		} /* class SDActionArity1V0 */

		/// <summary>
		/// Managed view of a block that came from native code; the base class keeps the block
		/// pointer, which Invoke passes back as BlockPointer.
		/// </summary>
		internal sealed class NIDActionArity1V0 : TrampolineBlockBase {
			DActionArity1V0 invoker;

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public unsafe NIDActionArity1V0 (BlockLiteral *block)
				: base (block)
			{
				// Reads the block's invoke function once, typed as DActionArity1V0, so each later
				// call goes straight to native code.
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public static unsafe global::System.Action<bool> Create (global::System.IntPtr block)
			{
				// A zero block pointer becomes a null Action, so callers must check for null
				// before invoking it.
				if (block == global::System.IntPtr.Zero)
					return null;
				var del = (global::System.Action<bool>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// If the runtime already has a managed delegate for this block, that delegate is
				// returned instead of a new wrapper that would cross into native code and back.
				return del ?? new NIDActionArity1V0 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (bool arg0)
			{
				// Maps true to 1 and false to 0 for the byte parameter.
				invoker (BlockPointer, arg0 ? (byte) 1 : (byte) 0);
			}
		} /* class NIDActionArity1V0 */

		/// <summary>
		/// Native signature of the block's function: the block pointer, then the argument, using
		/// cdecl.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl), UserDelegateType (typeof (global::System.Action<bool>))]
		internal delegate void DActionArity1V0 (IntPtr block, byte arg0);

		internal static partial class SDActionArity1V1 {
			[UnmanagedCallersOnly]
			[UserDelegateType (typeof (global::System.Action<int>))]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, int arg0)
			{
				var del = BlockLiteral.GetTarget<global::System.Action<int>> (block);
				// An int needs no conversion in either direction, unlike the bool and NSObject
				// variants.
				if (del is not null)
					del (arg0);
			}

			internal static unsafe BlockLiteral CreateBlock (global::System.Action<int> callback)
			{
				delegate* unmanaged<IntPtr, int, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V1), nameof (Invoke));
			}

			internal static BlockLiteral CreateNullableBlock (global::System.Action<int> callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		} /* class SDActionArity1V1 */

		internal sealed class NIDActionArity1V1 : TrampolineBlockBase {
			DActionArity1V1 invoker;

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public unsafe NIDActionArity1V1 (BlockLiteral *block)
				: base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public static unsafe global::System.Action<int> Create (global::System.IntPtr block)
			{
				if (block == global::System.IntPtr.Zero)
					return null;
				var del = (global::System.Action<int>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new NIDActionArity1V1 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (int arg0)
			{
				invoker (BlockPointer, arg0);
			}
		} /* class NIDActionArity1V1 */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl), UserDelegateType (typeof (global::System.Action<int>))]
		internal delegate void DActionArity1V1 (IntPtr block, int arg0);

		internal static partial class SDActionArity1V2 {
			[UnmanagedCallersOnly]
			[UserDelegateType (typeof (global::System.Action<NSObject>))]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, NativeHandle arg0)
			{
				var del = BlockLiteral.GetTarget<global::System.Action<NSObject>> (block);
				// The handle becomes its managed NSObject; a zero handle gives null.
				if (del is not null)
					del (Runtime.GetNSObject (arg0));
			}

			internal static unsafe BlockLiteral CreateBlock (global::System.Action<NSObject> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V2), nameof (Invoke));
			}

			internal static BlockLiteral CreateNullableBlock (global::System.Action<NSObject> callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		} /* class SDActionArity1V2 */

		internal sealed class NIDActionArity1V2 : TrampolineBlockBase {
			DActionArity1V2 invoker;

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public unsafe NIDActionArity1V2 (BlockLiteral *block)
				: base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public static unsafe global::System.Action<NSObject> Create (global::System.IntPtr block)
			{
				if (block == global::System.IntPtr.Zero)
					return null;
				var del = (global::System.Action<NSObject>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new NIDActionArity1V2 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke (NSObject arg0)
			{
				// GetHandle gives a zero handle for a null arg0, so a null argument reaches the
				// block as nil.
				invoker (BlockPointer, arg0.GetHandle ());
			}
		} /* class NIDActionArity1V2 */

		[UnmanagedFunctionPointer (CallingConvention.Cdecl), UserDelegateType (typeof (global::System.Action<NSObject>))]
		internal delegate void DActionArity1V2 (IntPtr block, NativeHandle arg0);
	}
}
