/*
 * Disconnects a popup's handler at once when the popup does not animate. Otherwise it waits until
 * the closing animation completes.
 */
using DevExpress.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
    class PopupDeferredDisposer {
        public PopupDeferredDisposer(DXPopup popup) {
            Popup = popup;
        }
        DXPopup Popup { get; set; }
        public void DisposePopupOrDefer() {
            // Subscribes first so an animated close reaches DisposePopup. The immediate path
            // unsubscribes inside DisposePopup.
            Popup.ClosingAnimationCompleted += OnPopupClosingAnimationCompleted;
            if (!Popup.AllowAnimation) {
                DisposePopup();
            }
        }
        void OnPopupClosingAnimationCompleted(object sender, EventArgs e) {
            DisposePopup();
        }
        void DisposePopup() {
            Popup.ClosingAnimationCompleted -= OnPopupClosingAnimationCompleted;
            Popup?.Handler?.DisconnectHandler();
            // Drops the popup reference once its handler is disconnected.
            Popup = null;
        }
    }
}
