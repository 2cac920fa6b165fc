/*
 * Binds a native token-input editor protocol to managed code in two forms. The internal wrapper
 * holds a handle to an existing native object and forwards each of its four calls by sending the
 * selector of the same name straight to that object. The abstract model class is the base for
 * managed implementations: its exported members throw when reached through base, so a subclass
 * supplies their behaviour. Both types implement IDXTokensInputEditor, so callers can use either
 * one through the interface.
 */
using Foundation;
using ObjCRuntime;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using UIKit;
namespace DevExpress.iOS.Editors {
	/// <summary>
	/// Used when a native object implementing the protocol is handed to managed code, so every call
	/// is dispatched to the native side rather than to managed overrides.
	/// </summary>
	internal sealed class DXTokensInputEditorWrapper : BaseWrapper, IDXTokensInputEditor {
		[Preserve(Conditional = true)]
		public DXTokensInputEditorWrapper(NativeHandle handle, bool owns)
			: base(handle, owns) {
		}
		[Export("isFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool IsFirstResponder() {
			// The native reply is treated as nonzero for true, so comparing it with 0 gives the
			// managed bool.
			return ((ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("isFirstResponder"))) != 0);
		}
		[Export("becomeFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool BecomeFirstResponder() {
			return ((ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("becomeFirstResponder"))) != 0);
		}
		[Export("resignFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public bool ResignFirstResponder() {
			return ((ApiDefinition.Messaging.bool_objc_msgSend(this.Handle, Selector.GetHandle("resignFirstResponder"))) != 0);
		}
		[Export("inputView")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public UIView GetInputView() {
			// The raw pointer returned by the native inputView call is mapped to a managed UIView
			// object.
			return Runtime.GetNSObject<UIView>(ApiDefinition.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("inputView")));
		}
	}
	[Protocol]
	[Register("ApiDefinition__DevExpress_iOS_Editors_DXTokensInputEditor", false)]
	[Model]
	public abstract class DXTokensInputEditor : NSObject, IDXTokensInputEditor {
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Export("init")]
		protected DXTokensInputEditor() : base(NSObjectFlag.Empty) {
			// Marking the binding as indirect makes init go to the superclass through
			// objc_msgSendSuper, so the native object is created for the registered managed
			// subclass and its exported overrides answer the selectors.
			IsDirectBinding = false;
			InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DXTokensInputEditor(NSObjectFlag t) : base(t) {
			IsDirectBinding = false;
		}
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DXTokensInputEditor(NativeHandle handle) : base(handle) {
			IsDirectBinding = false;
		}
		[Export("becomeFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool BecomeFirstResponder() {
			// Every exported member here throws, so a subclass must override it and must not chain
			// to base.
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("inputView")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual UIView GetInputView() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("isFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool IsFirstResponder() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("resignFirstResponder")]
		[BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		public virtual bool ResignFirstResponder() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
	}
}
