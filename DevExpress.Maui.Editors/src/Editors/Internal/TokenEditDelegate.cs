using System;
using DevExpress.iOS.Editors;
using UIKit;

namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// The native token edit's input editor: it forwards the focus calls to the token edit handler,
    /// held through a WeakReference like the other editor delegates, so the native side does not
    /// keep the handler alive. Once the handler is collected the calls report no focus.
    /// </summary>
    internal class TokenEditDelegate : DXTokensInputEditor {
        readonly WeakReference implRef;
        IDXTokensInputEditorImpl Impl => implRef.Target as IDXTokensInputEditorImpl;

        public TokenEditDelegate(IDXTokensInputEditorImpl impl) {
            implRef = new WeakReference(impl);
        }

        public override bool BecomeFirstResponder() => Impl?.BecomeFirstResponder() ?? false;
        public override UIView GetInputView() => Impl?.GetInputView();
        public override bool IsFirstResponder() => Impl?.IsFirstResponder() ?? false;
        public override bool ResignFirstResponder() => Impl?.ResignFirstResponder() ?? false;
    }
}
