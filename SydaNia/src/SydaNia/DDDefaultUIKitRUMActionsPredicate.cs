/*
 * Wraps a native Objective-C object that implements both actions-predicate interfaces, forwarding
 * rumActionWithTargetView: to it and turning the returned handle back into a managed DDRUMAction.
 * Every call chooses between a plain send on Handle and a send to SuperHandle, based on the
 * IsDirectBinding flag that each constructor sets, so construction must finish before any method
 * runs.
 */
using System.ComponentModel;
using ApiDefinitions;
using Foundation;
using ObjCRuntime;

namespace SydaNia {
	[Register ("_TtC11SydaNia33DDDefaultUIKitRUMActionsPredicate", true)]
	public unsafe class DDDefaultUIKitRUMActionsPredicate : NSObject, IDDUIKitRUMActionsPredicate, IDDUITouchRUMActionsPredicate {
		// === Init methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DDDefaultUIKitRUMActionsPredicate ()
			: base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this assembly; a subclass from
			// another assembly gets false, so calls go to the superclass's native implementation
			// rather than re-entering the subclass.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDDefaultUIKitRUMActionsPredicate (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDDefaultUIKitRUMActionsPredicate (NativeHandle handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		// === Methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("rumActionWithTargetView:")]
		public virtual DDRUMAction RumActionWithTargetView (UIKit.UIView targetView)
		{
			// Throws on a null view before any native message is sent.
			var nativeHandle = NativeObjectExtensions.GetNonNullHandle (targetView, nameof (targetView));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<DDRUMAction> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("rumActionWithTargetView:"), nativeHandle))!;
			} else {
				return Runtime.GetNSObject<DDRUMAction> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("rumActionWithTargetView:"), nativeHandle))!;
			}
		}

		/// <summary>
		/// Looked up once when the type initializes; ClassHandle hands it to the runtime so that
		/// allocation creates the registered native class.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia33DDDefaultUIKitRUMActionsPredicate");

		public override NativeHandle ClassHandle => class_ptr;
	}
}
