/*
 * Wraps a native block so managed code can call it as a Func that takes a URL request, response,
 * data and error and returns a dictionary of string keys to objects. Create returns null for a
 * zero block pointer. It reuses a delegate already tied to the block if there is one, and
 * otherwise builds this wrapper, whose stored invoker is fetched once in the constructor. Invoke
 * converts the four objects to handles, calls the block, and wraps the handle it returns as a
 * managed dictionary.
 */
using System;
using Foundation;
using ObjCRuntime;
using SydaNia;
#nullable enable
#pragma warning disable APL0003
namespace ObjCRuntime {
	internal static partial class Trampolines {
		internal sealed unsafe class NIDFuncArity5V0 : TrampolineBlockBase {
			unsafe Trampolines.DFuncArity5V0 invoker;

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public NIDFuncArity5V0 (BlockLiteral* block) : base (block)
			{
				this.invoker = (*block).GetDelegateForBlock<Trampolines.DFuncArity5V0> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			public static unsafe global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> Create (IntPtr block)
			{
				if (block == IntPtr.Zero)
					return null!;
				// If the block already carries a managed delegate of this type, that delegate is
				// returned instead of a new wrapper.
				var existingDel = (global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>>?) TrampolineBlockBase.GetExistingManagedDelegate (block);

				return existingDel ?? new global::System.Func<global::Foundation.NSUrlRequest, global::Foundation.NSUrlResponse, global::Foundation.NSData, global::Foundation.NSError, global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> (new NIDFuncArity5V0 ((BlockLiteral*) block).Invoke);
			}

			[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
			global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject> Invoke (global::Foundation.NSUrlRequest arg1, global::Foundation.NSUrlResponse arg2, global::Foundation.NSData arg3, global::Foundation.NSError arg4)
			{
				// Each null argument reaches the block as a zero handle, so any of the four may be
				// absent independently.
				var __arg1 = (arg1 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg1).Handle);
				var __arg2 = (arg2 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg2).Handle);
				var __arg3 = (arg3 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg3).Handle);
				var __arg4 = (arg4 is null ? NativeHandle.Zero : ((global::ObjCRuntime.INativeObject) arg4).Handle);
				// The returned handle is wrapped as a typed dictionary; the null-forgiving
				// operator only silences the nullable warning.
				return Runtime.GetNSObject<global::Foundation.NSDictionary<global::Foundation.NSString, global::Foundation.NSObject>> ((IntPtr) this.invoker (this.BlockPointer, __arg1, __arg2, __arg3, __arg4))!;
			}
		}
	}
}
