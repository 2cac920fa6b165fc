/*
 * Lets native code call a managed Func<NSString, NSString, bool> as a block. CreateNullableBlock
 * builds the block, or returns an empty default one for null. Invoke, which native code calls by
 * pointer, wraps both string handles and calls the stored delegate.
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
		internal static partial class SDFuncArity3V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe byte Invoke (IntPtr block, NativeHandle arg1, NativeHandle arg2)
			{
				// The bool result becomes byte 1 for true or 0 for false, because the native
				// signature returns a byte, not a bool.
				return (byte) (BlockLiteral.GetTarget<global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool>> (block) (global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSString> ((IntPtr) arg1)!, global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSString> ((IntPtr) arg2)!) ? 1 : 0);
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool>? callback)
			{
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
