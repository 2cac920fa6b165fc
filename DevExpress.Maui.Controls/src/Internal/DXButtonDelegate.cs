/*
 * Forwards native DXButton touch callbacks to a SimpleButton as MAUI press, release and click
 * notifications. A press sends Pressed, a release sends Released and then Clicked, and a cancel
 * sends only Released. The button is held weakly, so once it is collected every callback does
 * nothing.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.iOS.Editors;
using Foundation;
using ObjCRuntime;
namespace DevExpress.Maui.Controls.Internal {
    class DXButtonDelegate : NSObject, IDXButtonDelegate {
        readonly WeakReference controllerRef;
        /// <summary>
        /// Null when the button has been collected or the target is not a SimpleButton, which turns
        /// each forwarded call into a no-op.
        /// </summary>
        Microsoft.Maui.Controls.IButtonController Controller => controllerRef.Target as SimpleButton;
        public DXButtonDelegate(SimpleButton controller) {
            controllerRef = new WeakReference(controller);
        }
        void IDXButtonDelegate.ButtonDidPressed(DXButton button) {
            Controller?.SendPressed();
        }
        void IDXButtonDelegate.ButtonDidReleased(DXButton button) {
            Controller?.SendReleased();
            Controller?.SendClicked();
        }
        void IDXButtonDelegate.ButtonDidCancelled(DXButton button) {
            Controller?.SendReleased();
        }
        /// <summary>
        /// Layout changes inside the native button are reported to MAUI as a platform size change,
        /// so the element can measure again.
        /// </summary>
        void IDXButtonDelegate.ButtonContentLayoutDidChanged(DXButton button) {
            if(Controller is Microsoft.Maui.Controls.VisualElement element)
                MauiReflection.VisualElement.PlatformSizeChanged(element);
        }
    }
}
