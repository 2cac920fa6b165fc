/*
 * Lets native code call a managed Action<NSString, bool> as a block. CreateNullableBlock builds
 * the block, or returns an empty default one for null. Invoke, which native code calls by pointer,
 * converts the handle and the byte before calling the stored delegate.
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
		internal static partial class SDActionArity2V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, NativeHandle arg1, byte arg2)
			{
				if (BlockLiteral.GetTarget<global::System.Action<global::Foundation.NSString, bool>> (block) is global::System.Action<global::Foundation.NSString, bool> del) {
					// arg2 != 0 turns the native byte into a bool, so any nonzero value arrives as
					// true.
					del (global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSString> ((IntPtr) arg1)!, arg2 != 0);
				}
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Action<global::Foundation.NSString, bool>? callback)
			{
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
