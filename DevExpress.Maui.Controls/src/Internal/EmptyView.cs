/*
 * A placeholder UIView that keeps zero size and stays hidden whatever is assigned to its Frame or
 * Hidden. It holds the dropdown container weakly. When the placeholder leaves its window, it hides
 * the container, so the popup does not stay on screen after its page goes away.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.Popup;
using DevExpress.Maui.Controls.iOS.Internal;
using DevExpress.Maui.Controls.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Platform;
using UIKit;
namespace DevExpress.Maui.Controls.Internal {
    class EmptyView : UIView {
        /// <summary>
        /// Weak so the placeholder does not keep the container alive; the getter returns null if
        /// the link was never set, was cleared, or its target was collected.
        /// </summary>
        WeakReference dropdownContainerRef;
        public EmptyView() {
            Frame = CGRect.Empty;
            Hidden = true;
        }
        public DXDropdownContainer DropdownContainer {
            get {
                if(dropdownContainerRef is null)
                    return null;
                return (DXDropdownContainer)dropdownContainerRef.Target;
            }
            set {
                if(value is null) {
                    dropdownContainerRef = null;
                    return;
                }
                dropdownContainerRef = new WeakReference(value);
            }
        }
        public override CGRect Frame {
            get => base.Frame;
            // Any assigned frame is replaced with an empty one, so layout cannot give the
            // placeholder a size.
            set => base.Frame = CGRect.Empty;
        }
        public override CGSize IntrinsicContentSize => CGSize.Empty;
        public override bool Hidden {
            get => base.Hidden;
            set => base.Hidden = true;
        }
        public override CGSize SizeThatFits(CGSize size) {
            return CGSize.Empty;
        }
        public override void LayoutSubviews() {
        }
        /// <summary>
        /// A null window means the view is being removed from its window, so the container is
        /// hidden before the base call.
        /// </summary>
        public override void WillMoveToWindow(UIWindow window) {
            if(window is null)
                DropdownContainer?.Hide();
            base.WillMoveToWindow(window);
        }
    }
}
