/*
 * Declares the native signature for a block that takes one string. The block pointer comes first,
 * and the string crosses as a raw object handle.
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
		[UserDelegateType (typeof (global::System.Action<global::Foundation.NSString>))]
		internal delegate void DActionArity1V0 (IntPtr block, NativeHandle obj);
	}
}
