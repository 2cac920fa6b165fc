/*
 * Binds the native DataFormEditorCreator class as a managed NSObject that implements
 * IDataFormEditorCreator, so managed subclasses can be passed to native code. The constructors
 * choose whether init runs on this class or on its native superclass. The two exported methods are
 * callbacks that native code invokes, and a subclass must override both.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
    [Protocol(Name = "DataFormEditorCreator")]
    [Register("DataFormEditorCreator", true)]
    public class DataFormEditorCreator : NSObject, IDataFormEditorCreator {
        /// <summary>
        /// Resolved once from the registered class name and returned by ClassHandle for every
        /// instance.
        /// </summary>
        static readonly NativeHandle class_ptr = Class.GetHandle("DataFormEditorCreator");
        public override NativeHandle ClassHandle { get { return class_ptr; } }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Export("init")]
        public DataFormEditorCreator() : base(NSObjectFlag.Empty) {
            // True only when the instance's type comes from the binding assembly itself. A
            // subclass defined in another assembly gets false, so init goes through SuperHandle to
            // the native superclass instead of back into the subclass.
            IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
            if (IsDirectBinding) {
                InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSend(Handle, Selector.GetHandle("init")), "init");
                return;
            }
            InitializeHandle(ApiDefinition.Messaging.IntPtr_objc_msgSendSuper(SuperHandle, Selector.GetHandle("init")), "init");
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected DataFormEditorCreator(NSObjectFlag t) : base(t) {
            IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal DataFormEditorCreator(NativeHandle handle) : base(handle) {
            IsDirectBinding = GetType().Assembly == ApiDefinition.Messaging.this_assembly;
        }

        [Export("create:for:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual IDXDataFormEditorItem Create(EditorType kind, NSIndexPath path) {
            // Always throws, so an override must not call base.
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }

        [Export("disposeEditors")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public virtual void DisposeEditors() {
            throw new Foundation.You_Should_Not_Call_base_In_This_Method();
        }
    }
}
