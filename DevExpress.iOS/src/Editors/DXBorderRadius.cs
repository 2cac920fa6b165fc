/*
 * Exposes an Objective-C DXBorderRadius object to C#, holding one radius per corner of a
 * rectangle. Each constructor and property accessor forwards to the native object by sending an
 * Objective-C message through the Messaging helpers, so no corner value is stored on the managed
 * side. The IsDirectBinding flag is set in every constructor and decides, on each call, whether
 * the message goes to the object itself or to its native superclass implementation.
 */
using System;
using Foundation;
using ObjCRuntime;
using System.Runtime.Versioning;

namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Maps this type to the native class name DXBorderRadius; the true argument marks it as a
	/// wrapper for an existing Objective-C class rather than a new one.
	/// </summary>
	[Register ("DXBorderRadius", true)]
	public class DXBorderRadius : NSObject {
		/// <summary>
		/// Returns the native class resolved once by name in class_ptr below.
		/// </summary>
		public override global::ObjCRuntime.NativeHandle ClassHandle { get { return class_ptr; } }
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly global::ObjCRuntime.NativeHandle class_ptr = global::ObjCRuntime.Class.GetHandle ("DXBorderRadius");

		/// <summary>
		/// Creates a managed wrapper with no native object yet, then sends init and adopts the
		/// returned pointer as this object's handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[Export ("init")]
		public DXBorderRadius () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the same assembly as the Messaging
			// helpers. For a subclass declared elsewhere it is false, and calls go through
			// objc_msgSendSuper on SuperHandle, so the native implementation runs instead of
			// dispatching back into an overriding managed export.
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}
		/// <summary>
		/// Used by subclasses that run their own native initializer: no native object is created
		/// here, so the handle has to be set by the subclass.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected DXBorderRadius (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native object given by handle without sending any initializer.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected internal DXBorderRadius (NativeHandle handle) : base (handle)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
		}

		/// <summary>
		/// Arguments reach the native initializer in the order top-left, top-right, bottom-left,
		/// bottom-right, matching the selector. For example, new DXBorderRadius(8, 8, 0, 0) passes
		/// 8 to both top corners and 0 to both bottom corners.
		/// </summary>
		[Export ("initWithTopLeft:andTopRight:andBottomLeft:andBottomRight:")]
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public DXBorderRadius (nfloat topLeft, nfloat topRight, nfloat bottomLeft, nfloat bottomRight) : base (NSObjectFlag.Empty)
		{
			IsDirectBinding = GetType().Assembly == global::ApiDefinition.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSend_nfloat_nfloat_nfloat_nfloat (this.Handle, Selector.GetHandle ("initWithTopLeft:andTopRight:andBottomLeft:andBottomRight:"), topLeft, topRight, bottomLeft, bottomRight), "initWithTopLeft:andTopRight:andBottomLeft:andBottomRight:");
			} else {
				InitializeHandle (global::ApiDefinition.Messaging.IntPtr_objc_msgSendSuper_nfloat_nfloat_nfloat_nfloat (this.SuperHandle, Selector.GetHandle ("initWithTopLeft:andTopRight:andBottomLeft:andBottomRight:"), topLeft, topRight, bottomLeft, bottomRight), "initWithTopLeft:andTopRight:andBottomLeft:andBottomRight:");
			}
		}

		/// <summary>
		/// Each read sends bottomLeftCornerRadius to the native object, so it returns the current
		/// native value, including changes made from Objective-C.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat BottomLeftCornerRadius {
			[Export ("bottomLeftCornerRadius")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("bottomLeftCornerRadius"));
				} else {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomLeftCornerRadius"));
				}
			}
			// Writes go straight to the native setter; nothing is cached here and the value is
			// passed on without any range check.
			[Export ("setBottomLeftCornerRadius:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setBottomLeftCornerRadius:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setBottomLeftCornerRadius:"), value);
				}
			}
		}

		/// <summary>
		/// Same forwarding as BottomLeftCornerRadius, through the bottomRightCornerRadius getter
		/// and setter selectors.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat BottomRightCornerRadius {
			[Export ("bottomRightCornerRadius")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("bottomRightCornerRadius"));
				} else {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("bottomRightCornerRadius"));
				}
			}
			[Export ("setBottomRightCornerRadius:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setBottomRightCornerRadius:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setBottomRightCornerRadius:"), value);
				}
			}
		}

		/// <summary>
		/// Same forwarding pattern, through the topLeftCornerRadius selectors; the constructor's
		/// first argument sets this corner.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat TopLeftCornerRadius {
			[Export ("topLeftCornerRadius")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("topLeftCornerRadius"));
				} else {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("topLeftCornerRadius"));
				}
			}
			[Export ("setTopLeftCornerRadius:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setTopLeftCornerRadius:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setTopLeftCornerRadius:"), value);
				}
			}
		}

		/// <summary>
		/// Same forwarding pattern, through the topRightCornerRadius selectors; the constructor's
		/// second argument sets this corner.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual nfloat TopRightCornerRadius {
			[Export ("topRightCornerRadius")]
			get {
				if (IsDirectBinding) {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSend (this.Handle, Selector.GetHandle ("topRightCornerRadius"));
				} else {
					return global::ApiDefinition.Messaging.nfloat_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("topRightCornerRadius"));
				}
			}
			[Export ("setTopRightCornerRadius:")]
			set {
				if (IsDirectBinding) {
					global::ApiDefinition.Messaging.void_objc_msgSend_nfloat (this.Handle, Selector.GetHandle ("setTopRightCornerRadius:"), value);
				} else {
					global::ApiDefinition.Messaging.void_objc_msgSendSuper_nfloat (this.SuperHandle, Selector.GetHandle ("setTopRightCornerRadius:"), value);
				}
			}
		}
	}
}
