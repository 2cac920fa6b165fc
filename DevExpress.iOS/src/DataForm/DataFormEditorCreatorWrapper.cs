/*
 * Wraps a native object that conforms to the DataFormEditorCreator protocol but has no managed
 * class of its own. Each interface call is forwarded as an Objective-C message to its handle.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.DataForm {
    internal sealed class DataFormEditorCreatorWrapper : BaseWrapper, IDataFormEditorCreator {
        [Preserve(Conditional = true)]
        public DataFormEditorCreatorWrapper(NativeHandle handle, bool owns) : base(handle, owns) { }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("create:for:")]
        public IDXDataFormEditorItem Create(EditorType kind, NSIndexPath path) {
            IDXDataFormEditorItem __ret;
            // kind is widened to a pointer-sized integer, and a null path throws before any
            // message is sent. The result is wrapped with owns set to false, so the wrapper does
            // not take over the returned handle.
            __ret = Runtime.GetINativeObject<IDXDataFormEditorItem>(ApiDefinition.Messaging.NativeHandle_objc_msgSend_IntPtr_NativeHandle(this.Handle, Selector.GetHandle("create:for:"), (IntPtr) (long) kind, path.GetNonNullHandle(nameof(path))), false);
            return __ret;
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("disposeEditors")]
        public void DisposeEditors() {
            ApiDefinition.Messaging.void_objc_msgSend(Handle, Selector.GetHandle("disposeEditors"));
        }
    }
}
