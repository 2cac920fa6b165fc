/*
 * Binds a SafeKeyboardAreaView to a native DXSafeKeyboardAreaView. The handler registers itself as
 * the keyboard-height listener on init and unregisters on UnInit. Each notification forwards
 * keyboard visibility, height and the last bottom safe-area inset to the virtual view.
 */
using System.Diagnostics.CodeAnalysis;
using CoreGraphics;
using DevExpress.Maui.Core.iOS.Internal;
using UIKit;

namespace DevExpress.Maui.Core.Internal {
    public class SafeKeyboardAreaViewHandler : DXViewBaseHandler, IKeyboardHeightChangedListener {
        public new SafeKeyboardAreaView VirtualView => (SafeKeyboardAreaView)base.VirtualView;
        protected override UIView CreatePlatformView() {
            return new DXSafeKeyboardAreaView();
        }

        protected override void InitOnVirtualViewChanged([NotNull] UIView pView, DXViewBaseCore ov, [NotNull] DXViewBaseCore nv) {
            base.InitOnVirtualViewChanged(pView, ov, nv);
            var pSkaView = (DXSafeKeyboardAreaView)pView;
            // The current keyboard state is pushed before the listener is registered, so the
            // virtual view starts in sync without waiting for a change.
            UpdateKeyboardHeight();
            pSkaView.SetKeyboardHeightChangedListener(this);
        }

        protected override void UnInit([NotNull] UIView pView) {
            base.UnInit(pView);
            var pSkaView = (DXSafeKeyboardAreaView)pView;
            // Unregistering stops the native view from calling back into this handler after
            // disconnect.
            pSkaView.SetKeyboardHeightChangedListener(null);
        }

        void IKeyboardHeightChangedListener.OnKeyboardHeightChanged() {
            UpdateKeyboardHeight();
        }

        void UpdateKeyboardHeight() {
            var pSkaView = (DXSafeKeyboardAreaView)PlatformView;
            var keyboardHeight = pSkaView.KeyboardHeight;
            var lastSafeAreaBottomInset = pSkaView.LastSafeAreaBottomInset;
            VirtualView.UpdateKeyboardInfoAsync(pSkaView.IsKeyboardVisible, keyboardHeight, lastSafeAreaBottomInset, true);
        }

        internal void ForceInvalidateMeasureToRoot() {
        }
    }
}
