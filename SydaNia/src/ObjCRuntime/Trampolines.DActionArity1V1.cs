/*
 * Declares the native signature for a block that takes one double. The block pointer comes first,
 * and the double passes by value unchanged.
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
		[UserDelegateType (typeof (global::System.Action<double>))]
		internal delegate void DActionArity1V1 (IntPtr block, double obj);
	}
}
