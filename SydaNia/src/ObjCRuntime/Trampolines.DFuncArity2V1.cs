/*
 * Declares the native signature for a block that maps one DDRUMErrorEvent to another. The argument
 * and the result both cross as object handles, after the block pointer.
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
		[UserDelegateType (typeof (global::System.Func<global::SydaNia.DDRUMErrorEvent, global::SydaNia.DDRUMErrorEvent>))]
		internal delegate NativeHandle DFuncArity2V1 (IntPtr block, NativeHandle arg);
	}
}
