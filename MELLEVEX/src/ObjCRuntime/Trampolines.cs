/*
 * Bridges Objective-C blocks and managed delegates in both directions for callbacks taking a
 * background-fetch result, a dictionary, a push-interface object, a bool, an NSInteger-backed
 * operation result, a completed-call object, or two dictionaries. For each signature, a static SD
 * class supplies the unmanaged entry point that native code calls with the block pointer: it
 * recovers the managed delegate stored as the block's target, converts the native arguments and
 * calls it. CreateNullableBlock goes the other way and wraps a managed callback as a block. The D
 * delegate describes the native invoke signature, and the NID class wraps a native block so
 * managed code can call it, reusing the original managed delegate when the block was built from
 * one. Argument conversions in the two directions mirror each other: enum to integer, bool to
 * byte, and object to handle.
 */
#nullable enable
#pragma warning disable
#pragma warning disable CA1416

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

using Foundation;
using ObjCRuntime;
using CoreGraphics;
using UIKit;
using MELLEVEX;

namespace ObjCRuntime {
	[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
	static internal partial class Trampolines {

		static internal partial class SDActionArity1V0 {
			/// <summary>
			/// Native entry point, reachable only through a function pointer because of
			/// UnmanagedCallersOnly. The block pointer comes first, then the block's own argument.
			/// If no managed target can be recovered, the call returns without doing anything.
			/// </summary>
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, nuint arg0)
			{
				// Recovers the Action that was stored as the block's target when the block was
				// created from managed code.
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::UIKit.UIBackgroundFetchResult>> (block);
				if (descriptor is not null) {
					// The native nuint is cast straight to the enum with no range check, so a
					// value with no named member is passed through unchanged.
					descriptor ((global::UIKit.UIBackgroundFetchResult) arg0);
				}
			}

			/// <summary>
			/// A null callback yields a default BlockLiteral instead of throwing. Any other
			/// callback is wrapped through CreateBlock.
			/// </summary>
			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::UIKit.UIBackgroundFetchResult>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		/// <summary>
		/// Cdecl signature of the block's native invoke function, with the block pointer as the
		/// hidden first argument. UserDelegateType links it to the Action type that it stands for.
		/// </summary>
		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::UIKit.UIBackgroundFetchResult>))]
		unsafe internal delegate void DActionArity1V0 (/* BlockLiteral* */ IntPtr block, nuint arg0);

		/// <summary>
		/// Wraps a native block so that managed code can call it as an Action. The base class keeps
		/// the block, exposed here as BlockPointer.
		/// </summary>
		unsafe internal sealed class NIDActionArity1V0 : TrampolineBlockBase {
			/// <summary>
			/// Delegate bound once, in the constructor, to the block's native invoke function.
			/// Every later Invoke goes through it.
			/// </summary>
			DActionArity1V0 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V0 (BlockLiteral *block) : base (block)
			{
				// Turns the invoke pointer stored in the block into a callable delegate of the
				// matching D signature.
				invoker = block->GetDelegateForBlock<DActionArity1V0> ();
			}

			/// <summary>
			/// A zero pointer gives a null delegate. If the block was itself created from a managed
			/// delegate, that delegate is returned as is, so a round trip does not stack wrappers.
			/// Otherwise, a new wrapper's Invoke becomes the Action, which keeps the wrapper alive.
			/// </summary>
			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::UIKit.UIBackgroundFetchResult> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				// The explicit cast throws InvalidCastException if the block's existing delegate
				// is of a different type.
				var del = (global::System.Action<UIKit.UIBackgroundFetchResult>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				return del ?? new NIDActionArity1V0 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::UIKit.UIBackgroundFetchResult arg0)
			{
				// Widens the enum through ulong to nuint, the reverse of the cast in the static
				// Invoke. For example, an enum value of 2 reaches native code as 2.
				var nsret0 = (nuint)(ulong) arg0;
				// Passes the wrapped block as the first argument, as the block calling convention
				// needs.
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity1V1 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* */ NativeHandle arg0)
			{
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::Foundation.NSDictionary>> (block);
				if (descriptor is not null) {
					// The ! only silences the compiler's nullability warning and adds no check, so
					// the callback can still receive whatever GetNSObject yields for the handle,
					// including null.
					descriptor (Runtime.GetNSObject<global::Foundation.NSDictionary>(arg0)!);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::Foundation.NSDictionary>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::Foundation.NSDictionary>))]
		unsafe internal delegate void DActionArity1V1 (/* BlockLiteral* */ IntPtr block, /* NSDictionary* */ NativeHandle arg0);

		unsafe internal sealed class NIDActionArity1V1 : TrampolineBlockBase {
			DActionArity1V1 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V1 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::Foundation.NSDictionary> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<Foundation.NSDictionary>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Same reuse-or-wrap choice as the other Create methods, here for the dictionary
				// callback.
				return del ?? new NIDActionArity1V1 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::Foundation.NSDictionary? arg0)
			{
				// GetHandle is an extension method, so a null arg0 is passed into it rather than
				// throwing at the call site.
				var nsret0 = NativeObjectExtensions.GetHandle (arg0);
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity1V2 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, /* id<PushInterface> */ NativeHandle arg0)
			{
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::MELLEVEX.IPushInterface>> (block);
				if (descriptor is not null) {
					// The false argument tells the runtime that the wrapper does not take
					// ownership of a reference on the handle. As with the dictionary case, the !
					// adds no null check.
					descriptor (Runtime.GetINativeObject<global::MELLEVEX.IPushInterface>(arg0, false)!);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::MELLEVEX.IPushInterface>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::MELLEVEX.IPushInterface>))]
		unsafe internal delegate void DActionArity1V2 (/* BlockLiteral* */ IntPtr block, /* id<PushInterface> */ NativeHandle arg0);

		unsafe internal sealed class NIDActionArity1V2 : TrampolineBlockBase {
			DActionArity1V2 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V2 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V2> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::MELLEVEX.IPushInterface> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<MELLEVEX.IPushInterface>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Reuses the original delegate when one exists, so identity is kept for callbacks
				// that came from managed code.
				return del ?? new NIDActionArity1V2 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::MELLEVEX.IPushInterface? arg0)
			{
				// Converts the interface object back to its native handle before calling the
				// block.
				var nsret0 = NativeObjectExtensions.GetHandle (arg0);
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity1V3 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, byte arg0)
			{
				var descriptor = BlockLiteral.GetTarget<global::System.Action<bool>> (block);
				if (descriptor is not null) {
					// Any nonzero byte counts as true. For example, a native 2 arrives as true,
					// and only 0 arrives as false.
					descriptor (arg0 != 0);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<bool>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<bool>))]
		unsafe internal delegate void DActionArity1V3 (/* BlockLiteral* */ IntPtr block, byte arg0);

		unsafe internal sealed class NIDActionArity1V3 : TrampolineBlockBase {
			DActionArity1V3 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V3 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<bool> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<bool>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Same reuse-or-wrap choice for bool callbacks.
				return del ?? new NIDActionArity1V3 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (bool arg0)
			{
				// Encodes true as 1 and false as 0, the values the native side reads as a byte.
				var nsret0 = (byte) (arg0 ? 1 : 0);
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity1V4 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, /* NSInteger */ IntPtr arg0)
			{
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::MELLEVEX.MelleVexOperationResult>> (block);
				if (descriptor is not null) {
					// The NSInteger arrives as IntPtr and passes through long before the enum
					// cast, so its sign survives. For example, a native 3 becomes enum value 3.
					descriptor ((global::MELLEVEX.MelleVexOperationResult) (long) arg0);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::MELLEVEX.MelleVexOperationResult>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::MELLEVEX.MelleVexOperationResult>))]
		unsafe internal delegate void DActionArity1V4 (/* BlockLiteral* */ IntPtr block, /* NSInteger */ IntPtr arg0);

		unsafe internal sealed class NIDActionArity1V4 : TrampolineBlockBase {
			DActionArity1V4 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V4 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V4> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::MELLEVEX.MelleVexOperationResult> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<MELLEVEX.MelleVexOperationResult>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Same reuse-or-wrap choice for operation-result callbacks.
				return del ?? new NIDActionArity1V4 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::MELLEVEX.MelleVexOperationResult arg0)
			{
				// Reverse of the static Invoke conversion: enum to long to IntPtr, keeping
				// negative values.
				var nsret0 = (IntPtr) (long) arg0;
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity1V5 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, /* MelleVexCompletedCall* */ NativeHandle arg0)
			{
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::MELLEVEX.MelleVexCompletedCall>> (block);
				if (descriptor is not null) {
					// The completed-call object is resolved from its handle. The ! adds no check,
					// so null can still reach the callback.
					descriptor (Runtime.GetNSObject<global::MELLEVEX.MelleVexCompletedCall>(arg0)!);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::MELLEVEX.MelleVexCompletedCall>? callback)
			{
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::MELLEVEX.MelleVexCompletedCall>))]
		unsafe internal delegate void DActionArity1V5 (/* BlockLiteral* */ IntPtr block, /* MelleVexCompletedCall* */ NativeHandle arg0);

		unsafe internal sealed class NIDActionArity1V5 : TrampolineBlockBase {
			DActionArity1V5 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity1V5 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity1V5> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::MELLEVEX.MelleVexCompletedCall> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<MELLEVEX.MelleVexCompletedCall>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Same reuse-or-wrap choice for completed-call callbacks.
				return del ?? new NIDActionArity1V5 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::MELLEVEX.MelleVexCompletedCall? arg0)
			{
				// Hands the native side the object's handle, taken through the extension method so
				// that a null object is passed into GetHandle.
				var nsret0 = NativeObjectExtensions.GetHandle (arg0);
				invoker (BlockPointer, nsret0);
			}

		}

		static internal partial class SDActionArity2V0 {
			[Preserve (Conditional = true)]
			[UnmanagedCallersOnly]
			static internal void Invoke (/* BlockLiteral* */ IntPtr block, /* NSDictionary* */ NativeHandle arg0, /* NSDictionary* */ NativeHandle arg1)
			{
				// The only two-argument shape here. The recovered target takes both dictionaries
				// in the native order.
				var descriptor = BlockLiteral.GetTarget<global::System.Action<global::Foundation.NSDictionary, global::Foundation.NSDictionary>> (block);
				if (descriptor is not null) {
					// Each handle is resolved separately, so either dictionary can arrive as null
					// independently of the other.
					descriptor (Runtime.GetNSObject<global::Foundation.NSDictionary>(arg0)!, Runtime.GetNSObject<global::Foundation.NSDictionary>(arg1)!);
				}
			}

			static internal BlockLiteral CreateNullableBlock (global::System.Action<global::Foundation.NSDictionary, global::Foundation.NSDictionary>? callback)
			{
				if (callback is null)
					return default;
				// Wraps the two-argument callback as a block, or returns a default block for null,
				// as in the one-argument classes.
				return CreateBlock (callback);
			}
		}

		[UnmanagedFunctionPointer (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Action<global::Foundation.NSDictionary, global::Foundation.NSDictionary>))]
		unsafe internal delegate void DActionArity2V0 (/* BlockLiteral* */ IntPtr block, /* NSDictionary* */ NativeHandle arg0, /* NSDictionary* */ NativeHandle arg1);

		unsafe internal sealed class NIDActionArity2V0 : TrampolineBlockBase {
			DActionArity2V0 invoker;

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			public unsafe NIDActionArity2V0 (BlockLiteral *block) : base (block)
			{
				invoker = block->GetDelegateForBlock<DActionArity2V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			static public unsafe global::System.Action<global::Foundation.NSDictionary, global::Foundation.NSDictionary> Create (IntPtr block)
			{
				if (block == IntPtr.Zero) {
					return null;
				}
				var del = (global::System.Action<Foundation.NSDictionary, Foundation.NSDictionary>) TrampolineBlockBase.GetExistingManagedDelegate (block);
				// Same reuse-or-wrap choice as the one-argument wrappers.
				return del ?? new NIDActionArity2V0 ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (global::ObjCRuntime.BindingImplOptions.GeneratedCode | global::ObjCRuntime.BindingImplOptions.Optimizable)]
			void Invoke (global::Foundation.NSDictionary? arg0, global::Foundation.NSDictionary? arg1)
			{
				// Both handles are taken before the call and keep the order of the parameters,
				// arg0 first.
				var nsret0 = NativeObjectExtensions.GetHandle (arg0);
				var nsret1 = NativeObjectExtensions.GetHandle (arg1);
				// Calls the native block with its own pointer followed by both handles.
				invoker (BlockPointer, nsret0, nsret1);
			}

		}
	}
}
