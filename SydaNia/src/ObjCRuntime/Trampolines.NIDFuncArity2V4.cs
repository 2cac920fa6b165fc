/*
 * Wraps a native block so managed code can call it as a Func from DDRUMViewEvent to
 * DDRUMViewEvent. Create returns null for a zero pointer, reuses a delegate already tied to the
 * block, or else builds this wrapper. Invoke sends the event's handle to the block and wraps the
 * returned handle as a managed event.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDFuncArity2V4 : TrampolineBlockBase {
			unsafe Trampolines.DFuncArity2V4 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDFuncArity2V4 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DFuncArity2V4> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				var existingDel = (global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Func<global::SydaNia.DDRUMViewEvent, global::SydaNia.DDRUMViewEvent> (new NIDFuncArity2V4 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			global::SydaNia.DDRUMViewEvent Invoke (global::SydaNia.DDRUMViewEvent arg)
			{
				// A null event reaches the block as a zero handle.
				var __arg = (arg is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg).Handle);
				// The null-forgiving operator only silences the nullable warning; it adds no
				// runtime check on the wrapped result.
				return Runtime.GetNSObject<global::SydaNia.DDRUMViewEvent> ((IntPtr) this.invoker (this.BlockPointer, __arg))!;
			}
		}
	}
}
