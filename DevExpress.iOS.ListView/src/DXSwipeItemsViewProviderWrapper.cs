/*
 * Lets managed code call the swipe-items provider protocol on a native object that has no managed
 * subclass behind it. Each method sends the matching selector straight to Handle, passing the
 * container index as int and the group as a native integer. It then converts the reply back to a
 * managed type.
 */
using System;
using ApiDefinition;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.ListView {
    internal sealed class DXSwipeItemsViewProviderWrapper : BaseWrapper, IDXSwipeItemsViewProvider {
        /// <summary>
        /// The runtime builds this wrapper from a native handle. The owns flag tells the base
        /// whether the wrapper takes over a reference to that object, and conditional preservation
        /// keeps this constructor whenever the type itself is kept.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXSwipeItemsViewProviderWrapper(NativeHandle handle, bool owns)
            : base(handle, owns) {
        }

        [Export("getSwipeViewColors:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<UIColor> GetSwipeViewColors(int containerIndex, DXSwipeGroup swipeGroup) {
            // Runtime.GetNSObject returns the managed object for the returned handle, creating one
            // if none exists, and returns null when native code returns nil.
            return Runtime.GetNSObject<NSMutableArray<UIColor>>(Messaging.NativeHandle_objc_msgSend_int_IntPtr(this.Handle, Selector.GetHandle("getSwipeViewColors:forGroup:"), containerIndex, (nint)swipeGroup));
        }

        [Export("getSwipeViewSizes:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<NSNumber> GetSwipeViewSizes(int containerIndex, DXSwipeGroup swipeGroup) {
            return Runtime.GetNSObject<NSMutableArray<NSNumber>>(Messaging.NativeHandle_objc_msgSend_int_IntPtr(this.Handle, Selector.GetHandle("getSwipeViewSizes:forGroup:"), containerIndex, (nint)swipeGroup));
        }

        [Export("getSwipeViews:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSMutableArray<UIView> GetSwipeViews(int containerIndex, DXSwipeGroup swipeGroup) {
            return Runtime.GetNSObject<NSMutableArray<UIView>>(Messaging.NativeHandle_objc_msgSend_int_IntPtr(this.Handle, Selector.GetHandle("getSwipeViews:forGroup:"), containerIndex, (nint)swipeGroup));
        }

        [Export("isFullSwipeAllowed:forSwipeGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsFullSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            // The native BOOL arrives as a byte, so any non-zero value counts as true.
            return Messaging.bool_objc_msgSend_int_IntPtr(this.Handle, Selector.GetHandle("isFullSwipeAllowed:forSwipeGroup:"), containerIndex, (nint)swipeGroup) != 0;
        }

        [Export("isSwipeAllowed:forSwipeGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public bool IsSwipeAllowed(int containerIndex, DXSwipeGroup swipeGroup) {
            return Messaging.bool_objc_msgSend_int_IntPtr(this.Handle, Selector.GetHandle("isSwipeAllowed:forSwipeGroup:"), containerIndex, (nint)swipeGroup) != 0;
        }

        [Export("recycleViews:forIndex:forGroup:")]
        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public void RecycleViews(NSMutableArray<UIView> views, int containerIndex, DXSwipeGroup swipeGroup) {
            // GetNonNullHandle throws ArgumentNullException for a null views array before any
            // message is sent.
            var viewsHandle = views.GetNonNullHandle(nameof(views));
            Messaging.void_objc_msgSend_NativeHandle_int_IntPtr(this.Handle, Selector.GetHandle("recycleViews:forIndex:forGroup:"), viewsHandle, containerIndex, (nint)swipeGroup);
        }
    }
}
