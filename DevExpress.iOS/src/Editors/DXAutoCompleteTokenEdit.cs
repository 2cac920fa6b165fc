/*
 * Binds the native DXAutoCompleteTokenEdit Objective-C class to managed code, and every member
 * turns into an Objective-C message send. Each constructor sets IsDirectBinding once, and every
 * later call uses it to choose between messaging the object itself and messaging its superclass.
 * The input editor is read and written through the weak NSObject property. Both of its accessors
 * also keep the last seen object in a field until disposal. InputEditor narrows that object to
 * DXTokensInputEditor. Static members return appearance proxies built from the shared class handle
 * or from the handle of a subclass T.
 */
using System;
using System.ComponentModel;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;
using CoreGraphics;
using CoreAnimation;

namespace DevExpress.iOS.Editors {
	[Register("DXAutoCompleteTokenEdit", true)]
	public class DXAutoCompleteTokenEdit : DXAutocompleteEdit {
		object __mt_WeakInputEditor_var;

		public override NativeHandle ClassHandle => class_ptr;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		public DXAutoCompleteTokenEdit() : base(NSObjectFlag.Empty) {
			// True only when the runtime type is declared in the binding assembly itself. For a
			// managed subclass declared elsewhere it is false, and every call then goes through
			// objc_msgSendSuper on SuperHandle, so a selector that the subclass exports and
			// overrides is not sent back into that override.
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle(Messaging.IntPtr_objc_msgSend(this.Handle, Selector.GetHandle("init")), "init");
			} else {
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("initWithCoder:")]
		[DesignatedInitializer]
		public DXAutoCompleteTokenEdit(NSCoder coder) : base(NSObjectFlag.Empty) {
			IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle(Messaging.IntPtr_objc_msgSend_IntPtr(this.Handle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
			} else {
				InitializeHandle(Messaging.IntPtr_objc_msgSendSuper_IntPtr(this.SuperHandle, Selector.GetHandle("initWithCoder:"), coder.Handle), "initWithCoder:");
			}
		}

		 [EditorBrowsable(EditorBrowsableState.Advanced)]
		 protected DXAutoCompleteTokenEdit(NSObjectFlag t) : base(t) {
		 	IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		 }

		 [EditorBrowsable(EditorBrowsableState.Advanced)]
		 protected internal DXAutoCompleteTokenEdit(NativeHandle handle) : base(handle) {
		 	IsDirectBinding = GetType().Assembly == Messaging.this_assembly;
		 }

		[Export("didInnerEditorFocusChanged:")]
		public virtual void DidInnerEditorFocusChanged(bool focused) {
			if (IsDirectBinding) {
				Messaging.void_objc_msgSend_bool(this.Handle, Selector.GetHandle("didInnerEditorFocusChanged:"), focused ? (byte) 1 : (byte) 0);
			} else {
				Messaging.void_objc_msgSendSuper_bool(this.SuperHandle, Selector.GetHandle("didInnerEditorFocusChanged:"), focused ? (byte) 1 : (byte) 0);
			}
		}

		/// <summary>
		/// Untyped view of the native weak inputEditor property. Both accessors store the object in
		/// __mt_WeakInputEditor_var, so this instance keeps a reference to the managed wrapper even
		/// though the native side holds the editor only weakly.
		/// </summary>
		public virtual NSObject WeakInputEditor {
			[Export("inputEditor", ArgumentSemantic.Weak)]
			get {
				NSObject ret;
				if (IsDirectBinding) {
					// Runtime.GetNSObject returns the managed wrapper for the returned handle, or
					// null when the handle is zero.
					ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("inputEditor")));
				} else {
					ret = Runtime.GetNSObject(Messaging.NativeHandle_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("inputEditor")));
				}
				MarkDirty();
				__mt_WeakInputEditor_var = ret;
				return ret;
			}
			[Export("setInputEditor:", ArgumentSemantic.Weak)]
			set {
				NativeHandle value_handle = value.GetHandle();
				if (IsDirectBinding) {
					Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("setInputEditor:"), value_handle);
				} else {
					Messaging.void_objc_msgSendSuper_NativeHandle(this.SuperHandle, Selector.GetHandle("setInputEditor:"), value_handle);
				}
				MarkDirty();
				__mt_WeakInputEditor_var = value;
			}
		}

		/// <summary>
		/// Typed view over WeakInputEditor. Reading yields null both when no editor is set and when
		/// the stored object is not a DXTokensInputEditor.
		/// </summary>
		public DXTokensInputEditor InputEditor {
			get {
				return WeakInputEditor as DXTokensInputEditor;
			}
			set {
				var obj_value = value as NSObject;
				// A null value passes through and clears the property. A non-null value that is
				// not an NSObject has no handle to send and is rejected before any native call.
				if (value is not null && obj_value is null)
					throw new ArgumentException("The object passed of type " + value.GetType() + " does not derive from NSObject");
				this.WeakInputEditor = obj_value;
			}
		}

		protected override void Dispose(bool disposing) {
			base.Dispose (disposing);
			// The cached editor is dropped only once the native handle is gone, so a disposed
			// wrapper stops keeping that object reachable.
			if (this.Handle == IntPtr.Zero) {
				__mt_WeakInputEditor_var = null;
			}
		}
		/// <summary>
		/// Typed proxy for UIAppearance settings of this control, wrapping the native proxy handle
		/// passed in.
		/// </summary>
		public class DXAutoCompleteTokenEditAppearance : DXAutocompleteEdit.DXAutocompleteEditAppearance {
			protected internal DXAutoCompleteTokenEditAppearance(IntPtr handle) : base (handle) { }
		}
		/// <summary>
		/// Native class handle, resolved once by its registered Objective-C name. ClassHandle and
		/// all non-generic appearance members share it.
		/// </summary>
		static readonly NativeHandle class_ptr = Class.GetHandle ("DXAutoCompleteTokenEdit");

		public static DXAutoCompleteTokenEditAppearance Appearance {
			get {
				// A new managed proxy is created on every read, each wrapping the native proxy
				// that the class returns for the appearance selector.
				return new DXAutoCompleteTokenEditAppearance (Messaging.IntPtr_objc_msgSend (class_ptr, Selector.GetHandle ("appearance")));
			}
		}

		/// <summary>
		/// Uses the class handle of T, so the settings apply to that subclass rather than to every
		/// DXAutoCompleteTokenEdit.
		/// </summary>
		public static DXAutoCompleteTokenEditAppearance GetAppearance<T> () where T : DXAutoCompleteTokenEdit
		{
			return new DXAutoCompleteTokenEditAppearance (Messaging.IntPtr_objc_msgSend (Class.GetHandle (typeof (T)), Selector.GetHandle ("appearance")));
		}

		public static DXAutoCompleteTokenEditAppearance AppearanceWhenContainedIn (params Type [] containers)
		{
			// Limits the settings to instances placed inside views of the given container types.
			return new DXAutoCompleteTokenEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, containers));
		}

		public static DXAutoCompleteTokenEditAppearance GetAppearance (UITraitCollection traits)
		{
			// Limits the settings to instances whose trait collection matches traits. The
			// overloads below combine traits with containers, with a subclass T, or with both.
			return new DXAutoCompleteTokenEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, traits));
		}

		public static DXAutoCompleteTokenEditAppearance GetAppearance (UITraitCollection traits, params Type [] containers)
		{
			return new DXAutoCompleteTokenEditAppearance (UIKit.UIAppearance.GetAppearance (class_ptr, traits, containers));
		}

		public static DXAutoCompleteTokenEditAppearance GetAppearance<T> (UITraitCollection traits) where T : DXAutoCompleteTokenEdit
		{
			return new DXAutoCompleteTokenEditAppearance (UIKit.UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits));
		}

		public static DXAutoCompleteTokenEditAppearance GetAppearance<T> (UITraitCollection traits, params Type [] containers) where T : DXAutoCompleteTokenEdit
		{
			return new DXAutoCompleteTokenEditAppearance (UIKit.UIAppearance.GetAppearance (Class.GetHandle (typeof (T)), traits, containers));
		}
	}
}
