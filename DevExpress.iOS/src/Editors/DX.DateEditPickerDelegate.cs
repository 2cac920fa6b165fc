/*
 * Abstract base for managed implementations of a native date-picker delegate protocol. The runtime
 * registers a native class for each subclass, and the native side calls the exported selectors on
 * that object. Every exported method throws here, so a subclass must override each one the native
 * side will call and must not call base.
 */
namespace DevExpress.iOS.Editors {
	using System.ComponentModel;
	using Foundation;
	using UIKit;
	using ObjCRuntime;
	using ApiDefinition;


	[Register("ApiDefinition__DevExpress_iOS_Editors_DateEditPickerDelegate", false)]
	[Model()]
	[Protocol()]
	public abstract class DateEditPickerDelegate : NSObject, IDateEditPickerDelegate {
		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		[Export("init")]
		protected DateEditPickerDelegate() : base(NSObjectFlag.Empty) {
			// Always false because the class is abstract: every instance is a subclass, so init
			// goes to the native superclass through objc_msgSendSuper.
			IsDirectBinding = false;
			InitializeHandle(Messaging.IntPtr_objc_msgSendSuper(this.SuperHandle, Selector.GetHandle("init")), "init");
		}

		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected DateEditPickerDelegate(NSObjectFlag t) : base(t) {
			IsDirectBinding = false;
		}

		[BindingImpl(BindingImplOptions.Optimizable)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected internal DateEditPickerDelegate(NativeHandle handle) : base(handle) {
			IsDirectBinding = false;
		}
		[Export("dismiss")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual void Dismiss() {
			// Calling base from an override throws this exception; the override has to do the
			// whole job itself.
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("isFirstResponder")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual bool IsFirstResponder() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("isNativePicker")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual bool IsNativePicker() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("show")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual void Show() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
		[Export("updatePickerProperties")]
		[BindingImpl(BindingImplOptions.Optimizable)]
		public virtual void UpdatePickerProperties() {
			throw new You_Should_Not_Call_base_In_This_Method();
		}
	}
}
