/*
 * Exposes grid-level display settings of a native object as managed properties: a drag-preview
 * shadow color, a dark-theme flag, left and right line thicknesses and a scroll-bar visibility
 * value, added to those of MivaFenRowViewInfoBase. Each accessor sends its getter or setter
 * selector to the native object and converts the result, so no value is kept on the managed side.
 * The constructors set IsDirectBinding first, and every accessor reads it to choose between
 * messaging the object itself or its native superclass.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using ObjCRuntime;
using Foundation;
using UIKit;
using ApiDefinition;

namespace DevExpress.iOS.Grid {
	/// <summary>Display settings of a grid view.</summary>
	[Register ("MivaFenViewInfo", true)]
	public class MivaFenViewInfo : MivaFenRowViewInfoBase {
		/// <summary>Get the class pointer.</summary>
		public override NativeHandle ClassHandle { get { return class_ptr; } }

		/// <summary>
		/// Resolved once by native class name and returned from ClassHandle, which ties this
		/// managed type to that native class; Register with true marks the type as wrapping an
		/// existing native class rather than defining a new one.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly NativeHandle class_ptr = Class.GetHandle ("MivaFenViewInfo");

		/// <summary>Default constructor.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public MivaFenViewInfo () : base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in this binding's assembly; for a
			// managed subclass from another assembly, messages go to SuperHandle so the native
			// implementation is reached instead of dispatching back into managed overrides.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				// The base constructor was given NSObjectFlag.Empty, so the native object is
				// initialized here and the handle that init returns becomes this instance's
				// handle.
				InitializeHandle (Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <param name="t">Tracking object.</param>
		/// <summary>Used internally to create instances of this type using .NET bindings.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected MivaFenViewInfo (NSObjectFlag t) : base (t) {
			// Sends no init message, leaving initialization of the native object to the subclass
			// that calls this constructor.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <param name="handle">Handle to the original unmanaged object.</param>
		/// <summary>Used internally to create instances of this type using .NET bindings.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal MivaFenViewInfo (NativeHandle handle) : base (handle) {
			// Wraps a native object that already exists, as when the runtime surfaces one from a
			// message; no init is sent.
			IsDirectBinding = GetType ().Assembly == Messaging.this_assembly;
		}

		/// <summary>The color of the shadow of the drag preview.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual global::UIKit.UIColor DragPreviewShadowColor {
			[Export ("dragPreviewShadowColor")]
			get {
				global::UIKit.UIColor ret;
				if (IsDirectBinding) {
					// GetNSObject yields the managed wrapper for the returned handle, or null when
					// the native side returns nil.
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSend (this.Handle, Selector.GetHandle ("dragPreviewShadowColor")));
				} else {
					ret = Runtime.GetNSObject<UIKit.UIColor> (Messaging.NativeHandle_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("dragPreviewShadowColor")));
				}
				return ret;
			}
			[Export ("setDragPreviewShadowColor:")]
			set {
				// Null is rejected with an exception before any message is sent, so the native
				// setter never receives nil for this color.
				var nonnullhandle = value.GetNonNullHandle (nameof (value));
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle (this.Handle, Selector.GetHandle ("setDragPreviewShadowColor:"), nonnullhandle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle (this.SuperHandle, Selector.GetHandle ("setDragPreviewShadowColor:"), nonnullhandle);
				}
			}
		}

		/// <summary>This property specifies whether the grid view uses the dark theme.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsDarkTheme {
			[Export ("isDarkTheme")]
			get {
				if (IsDirectBinding) {
					// The native boolean comes back as a byte; any nonzero value reads as true.
					return Messaging.bool_objc_msgSend (this.Handle, Selector.GetHandle ("isDarkTheme")) != 0;
				} else {
					return Messaging.bool_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("isDarkTheme")) != 0;
				}
			}
			[Export ("setIsDarkTheme:")]
			set {
				if (IsDirectBinding) {
					// The managed bool is narrowed to 1 or 0 for the native boolean argument.
					Messaging.void_objc_msgSend_bool (this.Handle, Selector.GetHandle ("setIsDarkTheme:"), value ? (byte) 1 : (byte) 0);
				} else {
					Messaging.void_objc_msgSendSuper_bool (this.SuperHandle, Selector.GetHandle ("setIsDarkTheme:"), value ? (byte) 1 : (byte) 0);
				}
			}
		}

		/// <summary>The thickness of the left line.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual float LeftLineThickness {
			[Export ("leftLineThickness")]
			get {
				if (IsDirectBinding) {
					// Carried as a 32-bit float in both directions, with no range or sign check on
					// the managed side.
					return Messaging.float_objc_msgSend (this.Handle, Selector.GetHandle ("leftLineThickness"));
				} else {
					return Messaging.float_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("leftLineThickness"));
				}
			}
			[Export ("setLeftLineThickness:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_float (this.Handle, Selector.GetHandle ("setLeftLineThickness:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_float (this.SuperHandle, Selector.GetHandle ("setLeftLineThickness:"), value);
				}
			}
		}

		/// <summary>The thickness of the right line.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual float RightLineThickness {
			[Export ("rightLineThickness")]
			get {
				if (IsDirectBinding) {
					return Messaging.float_objc_msgSend (this.Handle, Selector.GetHandle ("rightLineThickness"));
				} else {
					return Messaging.float_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("rightLineThickness"));
				}
			}
			[Export ("setRightLineThickness:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_float (this.Handle, Selector.GetHandle ("setRightLineThickness:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_float (this.SuperHandle, Selector.GetHandle ("setRightLineThickness:"), value);
				}
			}
		}

		/// <summary>The property that specifies whether to display a scroll bar.</summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual long ScrollBarVisibility {
			[Export ("scrollBarVisibility")]
			get {
				if (IsDirectBinding) {
					// The visibility travels as a raw 64-bit integer with no validation here, so
					// what each value means and how unknown ones are handled rest with the native
					// object.
					return Messaging.Int64_objc_msgSend (this.Handle, Selector.GetHandle ("scrollBarVisibility"));
				} else {
					return Messaging.Int64_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("scrollBarVisibility"));
				}
			}
			[Export ("setScrollBarVisibility:")]
			set {
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_Int64 (this.Handle, Selector.GetHandle ("setScrollBarVisibility:"), value);
				} else {
					Messaging.void_objc_msgSendSuper_Int64 (this.SuperHandle, Selector.GetHandle ("setScrollBarVisibility:"), value);
				}
			}
		}
	}
}
