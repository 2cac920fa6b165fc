/*
 * Declares the managed side of the DataFormEditorCreator protocol. The attributes tell the runtime
 * that both members are required, which selectors they map to, and that
 * DataFormEditorCreatorWrapper wraps native objects conforming to the protocol. Managed types such
 * as DataFormEditorCreator implement the interface directly, while native objects reach it through
 * the wrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
    [Protocol(Name = "DataFormEditorCreator", WrapperType = typeof(DataFormEditorCreatorWrapper))]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "Create", Selector = "create:for:", ReturnType = typeof(IDXDataFormEditorItem), ParameterType = new Type[] { typeof(EditorType), typeof(NSIndexPath) }, ParameterByRef = new bool[] { false, false })]
    [ProtocolMember(IsRequired = true, IsProperty = false, IsStatic = false, Name = "DisposeEditors", Selector = "disposeEditors")]
    public interface IDataFormEditorCreator : INativeObject, IDisposable {
        // DynamicDependency stops the trimmer from removing both members, which are found only
        // through Export metadata at runtime.
        [DynamicDependency("Create(DevExpress.iOS.DataForm.EditorType,Foundation.NSIndexPath)")]
        [DynamicDependency("DisposeEditors()")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        static IDataFormEditorCreator() {
            // KeepAlive on null has no effect; the constructor exists to carry the attributes
            // above.
            global::System.GC.KeepAlive(null);
        }

        [Export("create:for:")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        IDXDataFormEditorItem Create(EditorType kind, NSIndexPath path) {
            // The default body always throws, so every implementer must provide Create.
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static IDXDataFormEditorItem _Create(IDataFormEditorCreator This, EditorType kind, NSIndexPath path) {
            // This static helper throws on any call.
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }


        [Export("disposeEditors")]
        [RequiredMember]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        void DisposeEditors() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        internal static void _DisposeEditors(IDataFormEditorCreator This) {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }
    }
}
