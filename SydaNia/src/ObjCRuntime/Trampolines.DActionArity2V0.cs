/*
 * Declares the native signature for a block that takes a string and a flag. The string crosses as
 * a handle and the flag as a single byte, after the block pointer.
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
		[UserDelegateType (typeof (global::System.Action<global::Foundation.NSString, bool>))]
		internal delegate void DActionArity2V0 (IntPtr block, NativeHandle arg1, byte arg2);
	}
}
