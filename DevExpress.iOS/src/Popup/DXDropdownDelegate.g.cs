using System;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Popup {
    [Protocol(Name = "DXDropdownDelegate", WrapperType = typeof(DXDropdownDelegateWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownWillOpen", Selector = "dropdownWillOpen", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownDidOpen", Selector = "dropdownDidOpen")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownWillClose", Selector = "dropdownWillClose", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownDidClose", Selector = "dropdownDidClose")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownOpeningAnimationWillStart", Selector = "dropdownOpeningAnimationWillStart")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownOpeningAnimationDidEnd", Selector = "dropdownOpeningAnimationDidEnd")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownClosingAnimationWillStart", Selector = "dropdownClosingAnimationWillStart")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DropdownClosingAnimationDidEnd", Selector = "dropdownClosingAnimationDidEnd")]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "CoerceIsOpen", Selector = "coerceIsDropdownOpen")]
    public interface IDXDropdownDelegate : INativeObject, IDisposable {
        [DynamicDependency("CoerceIsOpen()")]
        [DynamicDependency("DropdownClosingAnimationDidEnd()")]
        [DynamicDependency("DropdownClosingAnimationWillStart()")]
        [DynamicDependency("DropdownDidClose()")]
        [DynamicDependency("DropdownDidOpen()")]
        [DynamicDependency("DropdownOpeningAnimationDidEnd()")]
        [DynamicDependency("DropdownOpeningAnimationWillStart()")]
        [DynamicDependency("DropdownWillClose()")]
        [DynamicDependency("DropdownWillOpen()")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXDropdownDelegate() {
            global::System.GC.KeepAlive(null);
        }

        [Export("dropdownWillOpen")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        bool DropdownWillOpen() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _DropdownWillOpen(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownDidOpen")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownDidOpen() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownDidOpen(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownWillClose")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        bool DropdownWillClose() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _DropdownWillClose(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownDidClose")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownDidClose() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownDidClose(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownOpeningAnimationWillStart")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownOpeningAnimationWillStart() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownOpeningAnimationWillStart(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownOpeningAnimationDidEnd")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownOpeningAnimationDidEnd() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownOpeningAnimationDidEnd(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownClosingAnimationWillStart")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownClosingAnimationWillStart() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownClosingAnimationWillStart(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("dropdownClosingAnimationDidEnd")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DropdownClosingAnimationDidEnd() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DropdownClosingAnimationDidEnd(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("coerceIsDropdownOpen")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void CoerceIsOpen() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _CoerceIsOpen(IDXDropdownDelegate This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }
    }
}
