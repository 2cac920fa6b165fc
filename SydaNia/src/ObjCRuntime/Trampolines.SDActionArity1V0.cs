/*
 * Lets native code call a managed Action<NSString> as a block. CreateNullableBlock turns the
 * callback into a BlockLiteral, or into an empty default one when the callback is null. Invoke is
 * marked UnmanagedCallersOnly so native code can call it by pointer. It fetches the delegate
 * stored in the block and passes it the string wrapped from its handle.
 */
using System;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
	internal static partial class Trampolines {
		internal static partial class SDActionArity1V0 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, NativeHandle obj)
			{
				// If the block's target is not a delegate of this type, the call does nothing.
				if (BlockLiteral.GetTarget<global::System.Action<global::Foundation.NSString>> (block) is global::System.Action<global::Foundation.NSString> del) {
					del (global::ObjCRuntime.Runtime.GetNSObject<global::Foundation.NSString> ((IntPtr) obj)!);
				}
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Action<global::Foundation.NSString>? callback)
			{
				// A null callback yields the default BlockLiteral instead of a block.
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
