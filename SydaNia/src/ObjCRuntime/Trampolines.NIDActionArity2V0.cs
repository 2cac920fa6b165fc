/*
 * Wraps a native block that takes a string and a flag so managed code can call it as an
 * Action<NSString, bool>. Create returns null for a zero pointer and reuses any delegate already
 * tied to the block. Otherwise it builds this wrapper, whose Invoke converts both arguments to
 * their native forms.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDActionArity2V0 : TrampolineBlockBase {
			unsafe Trampolines.DActionArity2V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDActionArity2V0 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DActionArity2V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Action<global::Foundation.NSString, bool> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Action<global::Foundation.NSString, bool>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Action<global::Foundation.NSString, bool> (new NIDActionArity2V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (global::Foundation.NSString arg1, bool arg2)
			{
				// A null string reaches the block as a zero handle.
				var __arg1 = (arg1 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg1).Handle);
				// The flag becomes the byte the native signature expects. For example, Invoke(s,
				// true) passes 1 and Invoke(s, false) passes 0.
				this.invoker (this.BlockPointer, __arg1, arg2 ? (byte) 1 : (byte) 0);
			}
		}
	}
}
