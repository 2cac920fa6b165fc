/*
 * Stands in for native objects that conform to DXDropdownDelegate but have no managed class,
 * turning each interface call into an Objective-C message on the wrapped handle. The nine methods
 * map one to one onto the selectors in their Export attributes and add no logic of their own. Two
 * of them return the native boolean result, and the other seven return nothing.
 */
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Popup {
    internal sealed class DXDropdownDelegateWrapper : BaseWrapper, IDXDropdownDelegate {
        /// <summary>
        /// Conditional preservation keeps this constructor whenever the trimmer keeps the type. The
        /// runtime creates wrappers through it, passing the handle and an ownership flag.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXDropdownDelegateWrapper(NativeHandle handle, bool owns) : base(handle, owns) { }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownWillOpen")]
        public bool DropdownWillOpen() {
            // The native BOOL arrives as an integer, and any nonzero value becomes true. For
            // example, 1 and 255 both read as true, and only 0 reads as false.
            return ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("dropdownWillOpen")) != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownDidOpen")]
        public void DropdownDidOpen() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownDidOpen"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownWillClose")]
        public bool DropdownWillClose() {
            return ApiDefinition.Messaging.bool_objc_msgSend(Handle, Selector.GetHandle("dropdownWillClose")) != 0;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownDidClose")]
        public void DropdownDidClose() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownDidClose"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownOpeningAnimationWillStart")]
        public void DropdownOpeningAnimationWillStart() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownOpeningAnimationWillStart"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownOpeningAnimationDidEnd")]
        public void DropdownOpeningAnimationDidEnd() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownOpeningAnimationDidEnd"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownClosingAnimationWillStart")]
        public void DropdownClosingAnimationWillStart() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownClosingAnimationWillStart"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("dropdownClosingAnimationDidEnd")]
        public void DropdownClosingAnimationDidEnd() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("dropdownClosingAnimationDidEnd"));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("coerceIsDropdownOpen")]
        public void CoerceIsOpen() {
            // Sends "coerceIsDropdownOpen", not a selector derived from the method name.
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("coerceIsDropdownOpen"));
        }
    }
}
