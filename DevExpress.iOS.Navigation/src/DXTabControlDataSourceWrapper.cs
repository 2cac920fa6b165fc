/*
 * Forwards each data source member to a native object that implements the protocol, for use when
 * the object behind an interface reference is not a managed subclass. Every member sends its
 * selector straight to Handle with objc_msgSend and converts the result: objects come back through
 * Runtime.GetNSObject, and the counts come back as plain ints.
 */
using CoreGraphics;
using DevExpress.Shared;
using Foundation;
using ObjCRuntime;
using UIKit;

namespace DevExpress.iOS.Navigation
{
    internal sealed class DXTabControlDataSourceWrapper : BaseWrapper, IDXTabControlDataSource
    {
        /// <summary>
        /// Kept by the linker whenever the type itself is kept, so the runtime can build the
        /// wrapper from a native handle; the handle and the ownership flag go straight to the base.
        /// </summary>
        [Preserve(Conditional = true)]
        public DXTabControlDataSourceWrapper(NativeHandle handle, bool owns)
            : base(handle, owns)
        {
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("getPageForIndex:")]
        public UIView GetPageForIndex(int index)
        {
            // A zero handle from the native side comes back as null rather than as a view.
            return Runtime.GetNSObject<UIView>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_int(this.Handle, Selector.GetHandle("getPageForIndex:"), index));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("addListener:")]
        public void AddItemsSetChangedListener(IDXPagerDataSourceUpdatesDelegate listener)
        {
            // A null listener is rejected here, before any message is sent.
            NativeHandle native_listener = listener.GetNonNullHandle("listener");
            global::ApiDefinitions.Messaging.void_objc_msgSend_NativeHandle(this.Handle, Selector.GetHandle("addListener:"), native_listener);
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        [Export("getTabInfo:")]
        public DXTabItemViewInfo GetTabInfo(int index)
        {
            return Runtime.GetNSObject<DXTabItemViewInfo>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend_int(this.Handle, Selector.GetHandle("getTabInfo:"), index));
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int ItemsCount
        {
            [Export("itemsCount")]
            get
            {
                return global::ApiDefinitions.Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("itemsCount"));
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public int TabsCount
        {
            [Export("tabsCount")]
            get
            {
                return global::ApiDefinitions.Messaging.int_objc_msgSend(this.Handle, Selector.GetHandle("tabsCount"));
            }
        }

        [BindingImpl(BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
        public NSArray<DXTabItemViewInfo> TabsInfo
        {
            [Export("getTabsInfo")]
            get
            {
                // The native getter selector is getTabsInfo rather than tabsInfo, matching the
                // Export above.
                return Runtime.GetNSObject<NSArray<DXTabItemViewInfo>>(global::ApiDefinitions.Messaging.NativeHandle_objc_msgSend(this.Handle, Selector.GetHandle("getTabsInfo")));
            }
        }
    }
}
