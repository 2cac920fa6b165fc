/*
 * Declares the native signature for a block that takes two strings and returns a flag. The strings
 * cross as handles, and the result comes back as a byte rather than a bool.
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
		[UserDelegateType (typeof (global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool>))]
		internal delegate byte DFuncArity3V0 (IntPtr block, NativeHandle arg1, NativeHandle arg2);
	}
}
