/*
 * Abstract model base for the DXDropdownDelegate protocol. A managed subclass overrides the
 * callbacks and is registered as its own Objective-C class, and native dropdown code sends it the
 * exported selectors. Every constructor sets IsDirectBinding to false, so initialization always
 * goes through the native superclass. DropdownWillOpen and DropdownWillClose return a bool to the
 * caller, and the other callbacks return nothing. Each base body throws, so a subclass must
 * override every callback it expects to receive.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Popup {
    [Protocol]
    [Register("ApiDefinition__DevExpress_iOS_Popup_DXDropdownDelegate", false)]
    [Model]
    public abstract class DXDropdownDelegate : NSObject, IDXDropdownDelegate {
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        protected DXDropdownDelegate() : base(NSObjectFlag.Empty) {
            // This is never a direct binding, because the class is abstract and only subclasses
            // are ever instantiated.
            IsDirectBinding = false;
            // init is sent to SuperHandle so the native superclass initializer runs for the
            // subclass instance.
            InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DXDropdownDelegate(NSObjectFlag t) : base(t) {
            IsDirectBinding = false;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DXDropdownDelegate(NativeHandle handle) : base(handle) {
            IsDirectBinding = false;
        }

        [Export("dropdownWillOpen")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool DropdownWillOpen() {
            // Throws if reached; the subclass override decides the returned bool.
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownDidOpen")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownDidOpen() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownWillClose")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual bool DropdownWillClose() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownDidClose")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownDidClose() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownOpeningAnimationWillStart")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownOpeningAnimationWillStart() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownOpeningAnimationDidEnd")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownOpeningAnimationDidEnd() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownClosingAnimationWillStart")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownClosingAnimationWillStart() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("dropdownClosingAnimationDidEnd")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DropdownClosingAnimationDidEnd() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        /// <summary>
        /// Exported as "coerceIsDropdownOpen", so the managed name differs from the selector that
        /// native code sends.
        /// </summary>
        [Export("coerceIsDropdownOpen")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void CoerceIsOpen() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }
    }
}
