/*
 * Wraps a native block that takes two strings and returns a flag so managed code can call it as a
 * Func<NSString, NSString, bool>. Create returns null for a zero pointer, reuses a delegate
 * already tied to the block, or else builds this wrapper. Invoke passes both strings as handles.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDFuncArity3V0 : TrampolineBlockBase {
			unsafe Trampolines.DFuncArity3V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDFuncArity3V0 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DFuncArity3V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Func<global::Foundation.NSString, global::Foundation.NSString, bool> (new NIDFuncArity3V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			bool Invoke (global::Foundation.NSString arg1, global::Foundation.NSString arg2)
			{
				// Each null string reaches the block as a zero handle, and each argument is
				// converted on its own.
				var __arg1 = (arg1 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg1).Handle);
				var __arg2 = (arg2 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg2).Handle);
				// Any nonzero byte from the block counts as true. A result of 1 or 2 gives true,
				// and only 0 gives false.
				return this.invoker (this.BlockPointer, __arg1, __arg2) != 0;
			}
		}
	}
}
