/*
 * Turns native dropdown callbacks into DXPopup events and keeps DXPopup.IsOpen matching the native
 * container. Each Will callback returns the bool from the matching Raise call to the native side.
 * The Did callbacks and CoerceIsOpen first write IsDropdownOpen back through the renderer-side
 * setter and then raise the event. They skip all of this once the container is gone or disposed.
 * The handler is read on each call, so the delegate always uses its current Element and
 * DropDownContainer.
 */
using DevExpress.iOS.Popup;
using DevExpress.Maui.Core.Internal;
using Foundation;
namespace DevExpress.Maui.Controls.Internal {
    public class DXPopupDelegate : NSObject, IDXDropdownDelegate {
        readonly DXPopupHandler handler;
        DXPopup Element => handler.Element;
        DXDropdownContainer Control => handler.DropDownContainer;
        public DXPopupDelegate(DXPopupHandler handler) {
            this.handler = handler;
        }
        #region IDXDropdownDelegate
        bool IDXDropdownDelegate.DropdownWillOpen() {
            return Element.RaiseOpening();
        }
        /// <summary>
        /// IsOpen is written before Opened is raised, so Opened handlers already see the new value.
        /// </summary>
        void IDXDropdownDelegate.DropdownDidOpen() {
            if(IsPlatformViewDisposed())
                return;
            MauiReflection.Element.SetValueFromRenderer(Element, DXPopup.IsOpenProperty, Control.IsDropdownOpen);
            Element.RaiseOpened();
        }
        bool IDXDropdownDelegate.DropdownWillClose() {
            return Element.RaiseClosing();
        }
        void IDXDropdownDelegate.DropdownDidClose() {
            if(IsPlatformViewDisposed())
                return;
            MauiReflection.Element.SetValueFromRenderer(Element, DXPopup.IsOpenProperty, Control.IsDropdownOpen);
            Element.RaiseClosed();
        }
        void IDXDropdownDelegate.DropdownOpeningAnimationWillStart() {
            Element.RaiseOpeningAnimationStarting();
        }
        void IDXDropdownDelegate.DropdownOpeningAnimationDidEnd() {
            Element.RaiseOpeningAnimationCompleted();
        }
        void IDXDropdownDelegate.DropdownClosingAnimationWillStart() {
            Element.RaiseClosingAnimationStarting();
        }
        void IDXDropdownDelegate.DropdownClosingAnimationDidEnd() {
            Element.RaiseClosingAnimationCompleted();
        }
        /// <summary>
        /// Copies the native open state into IsOpen without raising an event.
        /// </summary>
        void IDXDropdownDelegate.CoerceIsOpen() {
            if(!IsPlatformViewDisposed())
                MauiReflection.Element.SetValueFromRenderer(Element, DXPopup.IsOpenProperty, Control.IsDropdownOpen);
        }
        #endregion
        /// <summary>
        /// True when the handler has no container, for example after DisconnectHandler has set it
        /// to null, or when the container reports it is disposed.
        /// </summary>
        bool IsPlatformViewDisposed() {
            if(Control is null)
                return true;
            return Control.IsDisposed();
        }
    }
}
