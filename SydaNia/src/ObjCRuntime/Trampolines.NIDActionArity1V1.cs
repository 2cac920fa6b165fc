/*
 * Wraps a native block that takes a double so managed code can call it as an Action<double>.
 * Create returns null for a zero pointer and reuses a delegate already tied to the block;
 * otherwise it builds this wrapper around the block.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDActionArity1V1 : TrampolineBlockBase {
			unsafe Trampolines.DActionArity1V1 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDActionArity1V1 (BlockLiteral* block) : base (block)
			{
				// The invoker is fetched once here and then reused by every call to Invoke.
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DActionArity1V1> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Action<double> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Action<double>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Action<double> (new NIDActionArity1V1 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			void Invoke (double obj)
			{
				// The double needs no conversion and goes straight to the block after its pointer.
				this.invoker (this.BlockPointer, obj);
			}
		}
	}
}
