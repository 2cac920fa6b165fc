/*
 * Declares the native signature for a block that maps one DDRUMResourceEvent to another. The
 * argument and the result both cross as object handles, after the block pointer.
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
		[UserDelegateType (typeof (global::System.Func<global::SydaNia.DDRUMResourceEvent, global::SydaNia.DDRUMResourceEvent>))]
		internal delegate NativeHandle DFuncArity2V3 (IntPtr block, NativeHandle arg);
	}
}
