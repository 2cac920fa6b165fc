/*
 * Binds an Objective-C swipe-delegate protocol to C#. A sealed wrapper forwards ItemTap to a
 * native object through objc_msgSend, while an abstract model class lets managed subclasses
 * receive the same selector. Native-sized enums for scroll position, swipe group and list
 * orientation are declared alongside. Trampolines convert between System.Action and Objective-C
 * blocks in both directions: CreateBlock wraps a managed delegate with Invoke as its entry point,
 * and NIDAction.Create turns a native block pointer into a callable Action.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Foundation;
using ObjCRuntime;

namespace DevExpress.iOS.ListView {
	internal sealed class DXSwipeViewDelegateWrapper : BaseWrapper, IDXSwipeViewDelegate {
		[Preserve (Conditional = true)]
		public DXSwipeViewDelegateWrapper (NativeHandle handle, bool owns)
			: base (handle, owns)
		{
		}

		[Export ("itemTap:andItemIndex:forGroup:")]
		[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		public void ItemTap (int containerIndex, int itemIndex, DXSwipeGroup swipeGroup)
		{
			// The enum is cast through long to IntPtr to match its long backing type, so End (1)
			// is sent as the pointer-sized value 1.
			global::ApiDefinition.Messaging.void_objc_msgSend_int_int_IntPtr (this.Handle, Selector.GetHandle ("itemTap:andItemIndex:forGroup:"), containerIndex, itemIndex, (IntPtr) (long) swipeGroup);
		}
	}

	[Protocol]
	[Register ("ApiDefinition__DevExpress_iOS_ListView_DXSwipeViewDelegate", false)]
	[Model]
	public abstract class DXSwipeViewDelegate : NSObject, IDXSwipeViewDelegate {
		[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		protected DXSwipeViewDelegate ()
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = false;
			// Sends init to the superclass through objc_msgSendSuper, and the returned handle
			// becomes this object's native handle.
			InitializeHandle ((NativeHandle) global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
		}

		[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DXSwipeViewDelegate (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = false;
		}

		[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DXSwipeViewDelegate (NativeHandle handle)
			: base (handle)
		{
			IsDirectBinding = false;
		}

		[Export ("itemTap:andItemIndex:forGroup:")]
		[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
		public virtual void ItemTap (int containerIndex, int itemIndex, DXSwipeGroup swipeGroup)
		{
			// Overrides must not call base, because the base implementation only throws.
			throw new You_Should_Not_Call_base_In_This_Method ();
		}
	}

	/// <summary>
	/// Native makes the enum pointer-sized, matching an Objective-C NSInteger-based enum.
	/// </summary>
	[Native]
	public enum DXScrollToPosition : long {
		Unknown = 0,
		Start = 1,
		End = 2,
	}

	[Native]
	public enum DXSwipeGroup : long {
		Start = 0,
		End = 1
	}

	[Native]
	public enum DXListViewOrientation : long {
		Vertical = 0,
		Horizontal = 1
	}
}
namespace ObjCRuntime {

	[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
	internal static partial class Trampolines {
		internal static partial class SDAction {
			[UnmanagedCallersOnly]
			[UserDelegateType (typeof (global::System.Action))]
			[Preserve (Conditional = true)]
			internal static unsafe void Invoke (IntPtr block)
			{
				// Recovers the Action stored in the block, and a null target is skipped instead of
				// invoked.
				var del = BlockLiteral.GetTarget<global::System.Action> (block);
				if (del is not null)
					del ();
			}

			internal static BlockLiteral CreateNullableBlock (global::System.Action callback)
			{
				// A null callback yields a default BlockLiteral, so native code receives no block.
				if (callback is null)
					return default;
				return CreateBlock (callback);
			}

			internal static unsafe BlockLiteral CreateBlock (global::System.Action callback)
			{
				// UnmanagedCallersOnly on Invoke lets its address serve directly as the block's C
				// function pointer.
				delegate* unmanaged<IntPtr, void> trampoline = &Invoke;
				return new BlockLiteral (trampoline, callback, typeof (SDAction), nameof (Invoke));
			}
		} /* class SDAction */

		internal sealed class NIDAction : TrampolineBlockBase {
			DAction invoker;

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public unsafe NIDAction (BlockLiteral *block)
				: base (block)
			{
				// Resolves the block's native function once at construction, so Invoke only passes
				// BlockPointer back to it.
				invoker = block->GetDelegateForBlock<DAction> ();
			}

			[Preserve (Conditional = true)]
			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			public static unsafe global::System.Action Create (global::System.IntPtr block) {
				if (block == global::System.IntPtr.Zero)
					return null;
				// A block that already wraps a managed Action returns that Action instead of being
				// wrapped again.
				var del = (global::System.Action) TrampolineBlockBase.GetExistingManagedDelegate (block);
				if (del is not null)
					return del;
				// The returned bound method keeps this NIDAction instance, and with it the block
				// reference, alive.
				return new NIDAction ((BlockLiteral *) block).Invoke;
			}

			[BindingImpl (BindingImplOptions.Optimizable|BindingImplOptions.GeneratedCode)]
			void Invoke ()
			{
				invoker (BlockPointer);
			}
		} /* class NIDAction */

		// delegate void DAction (IntPtr block);
		[UnmanagedFunctionPointer (CallingConvention.Cdecl), UserDelegateType (typeof (global::System.Action))]
		internal delegate void DAction (IntPtr block);
	}
}
