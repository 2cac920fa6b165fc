/*
 * Lets native code call a managed Func from DDRUMViewEvent to DDRUMViewEvent as a block.
 * CreateNullableBlock builds the block, or returns an empty default one for null. Invoke, which
 * native code calls by pointer, wraps the incoming handle and returns the delegate's result as a
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal static partial class SDFuncArity2V4 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe NativeHandle Invoke (IntPtr block, NativeHandle arg)
			{
				// The target is invoked directly, and GetHandle turns the returned event back into
				// a native handle.
				return global::ObjCRuntime.NativeObjectExtensions.GetHandle (BlockLiteral.GetTarget<global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent>> (block) (global::ObjCRuntime.Runtime.GetNSObject<global::SydaNia.DDRUMViewEvent> ((IntPtr) arg)!));
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent>? callback)
			{
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
