/*
 * Declares the native signature for a block that takes a URL request, response, data and error and
 * returns a string-keyed dictionary. All four arguments and the result cross as object handles,
 * and the block pointer always comes first.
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
		[UnmanagedFunctionPointerAttribute (CallingConvention.Cdecl)]
		[UserDelegateType (typeof (global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>>))]
		internal delegate NativeHandle DFuncArity5V0 (IntPtr block, NativeHandle arg1, NativeHandle arg2, NativeHandle arg3, NativeHandle arg4);
	}
}
