/*
 * Lets native code call, as a block, a managed Func that takes a URL request, response, data and
 * error and returns a string-keyed dictionary. CreateNullableBlock builds the block from the
 * callback, or returns an empty default BlockLiteral when the callback is null. Invoke is marked
 * UnmanagedCallersOnly so native code can call it by pointer. It wraps each of the four handles in
 * its managed type, calls the delegate stored in the block, and returns the resulting dictionary
 * as a handle.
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
		internal static partial class SDFuncArity5V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe NativeHandle Invoke (IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4)
			{
				// The arguments are wrapped in order, request first and error last, and GetHandle
				// converts the returned dictionary back into a native handle.
				return global::ObjCRuntime.NativeObjectExtensions.GetHandle (BlockLiteral.GetTarget<global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>>> (block) (global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSUrlRequest> ((IntPtr) arg1)!, global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSUrlResponse> ((IntPtr) arg2)!, global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSData> ((IntPtr) arg3)!, global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSError> ((IntPtr) arg4)!));
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>>? callback)
			{
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
