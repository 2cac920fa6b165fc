/*
 * Wraps a native block so managed code can call it as a Func from DDRUMResourceEvent to
 * DDRUMResourceEvent. Create returns null for a zero pointer, reuses a delegate already tied to
 * the block, or else builds this wrapper. Invoke sends the event's handle to the block and wraps
 * the returned handle as a managed event.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDFuncArity2V3 : TrampolineBlockBase {
			unsafe Trampolines.DFuncArity2V3 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDFuncArity2V3 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DFuncArity2V3> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Func<global::SydaNia.DDRUMResourceEvent, global::SydaNia.DDRUMResourceEvent> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Func<global::SydaNia.DDRUMResourceEvent, global::SydaNia.DDRUMResourceEvent>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Func<global::SydaNia.DDRUMResourceEvent, global::SydaNia.DDRUMResourceEvent> (new NIDFuncArity2V3 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			global::SydaNia.DDRUMResourceEvent Invoke (global::SydaNia.DDRUMResourceEvent arg)
			{
				// A null event reaches the block as a zero handle.
				var __arg = (arg is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg).Handle);
				// The null-forgiving operator only silences the nullable warning; it adds no
				// runtime check on the wrapped result.
				return Runtime.GetNSObject<global::SydaNia.DDRUMResourceEvent> ((IntPtr) this.invoker (this.BlockPointer, __arg))!;
			}
		}
	}
}
