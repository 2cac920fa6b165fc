/*
 * Lets native code call a managed Action<double> as a block. CreateNullableBlock builds the block,
 * or returns an empty default one for null. Invoke, which native code calls by pointer, looks up
 * the stored delegate.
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
		internal static partial class SDActionArity1V1 {
			[UnmanagedCallersOnly]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block, double obj)
			{
				// The double is passed on unchanged, and the call is skipped when the block's
				// target is not an Action<double>.
				if (BlockLiteral.GetTarget<global::System.Action<double>> (block) is global::System.Action<double> del) {
					del (obj);
				}
			}
			internal static BlockLiteral CreateNullableBlock (global::System.Action<double>? callback)
			{
				if (callback is null)
					return default (BlockLiteral);
				return CreateBlock (callback);
			}
		}
	}
}
