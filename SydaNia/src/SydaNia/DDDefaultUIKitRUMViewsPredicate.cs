/*
 * Managed proxy for a native object that maps a view controller to a DDRUMView through the
 * rumViewFor: selector. The constructors either create a fresh native instance via init, skip
 * allocation (NSObjectFlag) for subclasses that initialize themselves, or adopt an existing
 * handle. Each one records IsDirectBinding, which later routes rumViewFor: to Handle or
 * SuperHandle.
 */
using System.ComponentModel;
using ApiDefinitions;
using Foundation;
using ObjCRuntime;

namespace SydaNia {
	[Register ("_TtC11SydaNia31DDDefaultUIKitRUMViewsPredicate", true)]
	public unsafe class DDDefaultUIKitRUMViewsPredicate : NSObject, IDDUIKitRUMViewsPredicate {
		// === Init methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DDDefaultUIKitRUMViewsPredicate ()
			: base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Leaves the native object unallocated, so a subclass constructor must call
		/// InitializeHandle itself.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected DDDefaultUIKitRUMViewsPredicate (NSObjectFlag t)
			: base (t)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native instance without sending init, as happens when the runtime
		/// surfaces a native object to managed code.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal DDDefaultUIKitRUMViewsPredicate (NativeHandle handle)
			: base (handle)
		{
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		// === Methods ===

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("rumViewFor:")]
		public virtual DDRUMView RumViewFor (UIKit.UIViewController viewController)
		{
			// A null viewController raises an argument exception here, so nil never reaches
			// rumViewFor:.
			var nativeHandle = NativeObjectExtensions.GetNonNullHandle (viewController, nameof (viewController));
			if (IsDirectBinding) {
				return Runtime.GetNSObject<DDRUMView> (Messaging.NativeHandle_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("rumViewFor:"), nativeHandle))!;
			} else {
				return Runtime.GetNSObject<DDRUMView> (Messaging.NativeHandle_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("rumViewFor:"), nativeHandle))!;
			}
		}

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("_TtC11SydaNia31DDDefaultUIKitRUMViewsPredicate");

		public override NativeHandle ClassHandle => class_ptr;
	}
}
