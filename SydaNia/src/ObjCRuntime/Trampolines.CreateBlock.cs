/*
 * Builds the native block literal for each callback shape, so a managed Action or Func can be
 * handed to native code as an Objective-C block. Each CreateBlock takes the address of its class's
 * Invoke as an unmanaged function pointer and passes it, the callback and the class and method
 * names to BlockLiteral, which keeps the callback reachable from the block. The function-pointer
 * type has to match Invoke's parameters exactly, so changing one without the other breaks the
 * build.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;

using Foundation;
using ObjCRuntime;
using SydaNia;

namespace ObjCRuntime {
	// CreateBlock of each static trampoline: a block literal whose invoke entry is the class's
	// [UnmanagedCallersOnly] Invoke and whose target is the managed callback.
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V0 {
			/// <summary>
			/// Block taking one string; the string arrives as an object handle.
			/// </summary>
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Action<global::Foundation.NSString> callback)
			{
				// The leading IntPtr is the block itself, through which Invoke gets back to the
				// callback.
				delegate* unmanaged<IntPtr, NativeHandle, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V0), nameof (Invoke));
			}
		}

		internal static partial class SDActionArity1V1 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Action<double> callback)
			{
				// A double crosses by value, with no handle.
				delegate* unmanaged<IntPtr, double, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity1V1), nameof (Invoke));
			}
		}

		internal static partial class SDActionArity2V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Action<global::Foundation.NSString, bool> callback)
			{
				// The bool crosses as a byte, not as a managed bool.
				delegate* unmanaged<IntPtr, NativeHandle, byte, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDActionArity2V0), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity2V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::SydaNia.DDRUMActionEvent, global::SydaNia.DDRUMActionEvent> callback)
			{
				// The event is passed in and returned as object handles, so the callback can give
				// back a changed or different event.
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity2V0), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity2V1 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::SydaNia.DDRUMErrorEvent, global::SydaNia.DDRUMErrorEvent> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity2V1), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity2V2 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::SydaNia.DDRUMLongTaskEvent, global::SydaNia.DDRUMLongTaskEvent> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity2V2), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity2V3 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::SydaNia.DDRUMResourceEvent, global::SydaNia.DDRUMResourceEvent> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity2V3), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity2V4 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent> callback)
			{
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity2V4), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity3V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool> callback)
			{
				// Two string handles in, and the bool result comes back as a byte.
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, byte> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity3V0), nameof (Invoke));
			}
		}

		internal static partial class SDFuncArity5V0 {
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			internal static unsafe BlockLiteral CreateBlock (global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> callback)
			{
				// Request, response, data and error arrive as four handles, and the dictionary
				// result goes back as a fifth.
				delegate* unmanaged<IntPtr, NativeHandle, NativeHandle, NativeHandle, NativeHandle, NativeHandle> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDFuncArity5V0), nameof (Invoke));
			}
		}
	}
}
