/*
 * Wraps a native block that takes one string so managed code can call it as an Action<NSString>.
 * Create returns null for a zero pointer and reuses any delegate already tied to the block.
 * Otherwise it builds this wrapper, whose Invoke turns the string into a handle and calls the
 * block through the stored invoker.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDActionArity1V0 : TrampolineBlockBase {
			unsafe Trampolines.DActionArity1V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDActionArity1V0 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DActionArity1V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Action<global::Foundation.NSString> Create (IntPtr block)
			{
				// A zero block pointer means there is no callback, so no wrapper is built.
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Action<global::Foundation.NSString>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Action<global::Foundation.NSString> (new NIDActionArity1V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (global::Foundation.NSString obj)
			{
				// A null string reaches the block as a zero handle.
				var __arg0 = (obj is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) obj).Handle);
				this.invoker (this.BlockPointer, __arg0);
			}
		}
	}
}
