/*
 * Declares the managed side of the native DXTokensInputEditor protocol, the protocol named in
 * DXTokenEdit's inputEditor property comment. Its four required members map to the selectors
 * isFirstResponder, becomeFirstResponder, resignFirstResponder and inputView. Every body here
 * throws, so an implementing class must supply all four itself.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Foundation;
using ObjCRuntime;
using UIKit;
namespace DevExpress.iOS.Editors
{
    /// <summary>
    /// WrapperType names the managed class that stands in for native objects conforming to this
    /// protocol.
    /// </summary>
    [Protocol(Name = "DXTokensInputEditor", WrapperType = typeof(DXTokensInputEditorWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "IsFirstResponder", Selector = "isFirstResponder", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "BecomeFirstResponder", Selector = "becomeFirstResponder", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "ResignFirstResponder", Selector = "resignFirstResponder", ReturnType = typeof(bool))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "GetInputView", Selector = "inputView", ReturnType = typeof(UIView))]
    public interface IDXTokensInputEditor : INativeObject, IDisposable {

        [RequiredMember]
        [Export("isFirstResponder")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsFirstResponder()
        {
            // Throws on purpose: an implementer must provide this member and must not call the
            // base one, or this exception surfaces at run time.
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _IsFirstResponder(IDXTokensInputEditor This)
        {
            // The static helper throws as well, so no member has a fallback implementation.
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [RequiredMember]
        [Export("becomeFirstResponder")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool BecomeFirstResponder()
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _BecomeFirstResponder(IDXTokensInputEditor This)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [RequiredMember]
        [Export("resignFirstResponder")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool ResignFirstResponder()
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static bool _ResignFirstResponder(IDXTokensInputEditor This)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        /// <summary>
        /// In UIKit, inputView is the view shown instead of the system keyboard while the responder
        /// is first responder.
        /// </summary>
        [RequiredMember]
        [Export("inputView")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public UIView GetInputView()
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static UIView _GetInputView(IDXTokensInputEditor This)
        {
            throw new You_Should_Not_Call_base_In_This_Method();
        }

        /// <summary>
        /// Keeps the four instance methods from being trimmed, since they are reached only through
        /// their exported selectors.
        /// </summary>
        [DynamicDependency("BecomeFirstResponder()")]
        [DynamicDependency("GetInputView()")]
        [DynamicDependency("IsFirstResponder()")]
        [DynamicDependency("ResignFirstResponder()")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDXTokensInputEditor()
        {
            // Does nothing at run time; it only gives the static constructor a body to carry the
            // attributes above.
            GC.KeepAlive(null);
        }
    }
}
