/*
 * Each CreateBlock wraps a managed Action in a native block literal that an Objective-C method can
 * take as a handler. The pointer to the class's Invoke becomes the block's entry and the callback
 * travels with the block, so a native call reaches Invoke with the block pointer first, then the
 * arguments in native form. Only the argument types differ between classes.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;

using Foundation;
using ObjCRuntime;
using UIKit;
using MELLEVEX;

namespace ObjCRuntime {
	// CreateBlock of each static trampoline: a block literal whose invoke entry is the class's
	// [UnmanagedCallersOnly] Invoke and whose target is the managed callback.
	static internal partial class Trampolines {
		static internal partial class SDActionArity1V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::UIKit.UIBackgroundFetchResult> callback)
			{
				// The leading IntPtr is the block itself, and nuint carries
				// UIBackgroundFetchResult as an unsigned native-width value.
				delegate* unmanaged<IntPtr, nuint, void> trampoline = &Invoke;
				// The type and method name must name the same Invoke the pointer refers to, so
				// renaming or moving Invoke means changing both.
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V0), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity1V1 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::Foundation.NSDictionary> callback)
			{
				// An object argument crosses the boundary as its NativeHandle.
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V1), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity1V2 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::MELLEVEX.IPushInterface> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V2), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity1V3 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<bool> callback)
			{
				// The Objective-C BOOL crosses as a byte, where zero is false and any other value
				// is true.
				delegate* unmanaged<IntPtr, byte, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V3), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity1V4 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::MELLEVEX.MelleVexOperationResult> callback)
			{
				// MelleVexOperationResult is a [Native] long enum, so it crosses as a
				// pointer-sized IntPtr; for example, Error arrives as 1.
				delegate* unmanaged<IntPtr, IntPtr, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V4), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity1V5 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::MELLEVEX.MelleVexCompletedCall> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V5), nameof (Invoke));
			}
		}

		static internal partial class SDActionArity2V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			static internal unsafe BlockLiteral CreateBlock (global::System.Action<global::Foundation.NSDictionary, global::Foundation.NSDictionary> callback)
			{
				// Both dictionaries arrive as handles, in the same order as the Action's type
				// parameters.
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V0), nameof (Invoke));
			}
		}
	}
}
