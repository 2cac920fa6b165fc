/*
 * Adapts a TabView to the native tab control's data source interfaces by forwarding each page,
 * header and count request to a TabsViewDataProvideriOS it creates. The provider is reached only
 * through a weak reference, so every call goes through a null-conditional and yields null or zero
 * when the target is gone.
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using System;
	using DevExpress.iOS.Navigation;
	using Foundation;
	using UIKit;

    class TabViewDataProvider : NSObject, IDXTabControlDataSource {
		private readonly WeakReference providerRef;

		TabsViewDataProvideriOS Provider => providerRef.Target as TabsViewDataProvideriOS;
		public TabViewDataProvider(TabView tabView) {
			providerRef = new WeakReference(new TabsViewDataProvideriOS(tabView));
		}

		UIView IDXPagerDataSource.GetPageForIndex(int index) => Provider?.GetView(index);

		public void AddItemsSetChangedListener(IDXPagerDataSourceUpdatesDelegate listener) => Provider?.AddListener(listener);

		DXTabItemViewInfo IDXTabBarDataSource.GetTabInfo(int index) => Provider?.GetHeaderView(index);

		private int TabsCount => Provider?.ItemsCount ?? 0;
		int IDXPagerDataSource.ItemsCount => TabsCount;
		int IDXTabBarDataSource.TabsCount => TabsCount;

		/// <summary>
		/// Builds a native array of all header infos; returns null when the provider is
		/// unavailable.
		/// </summary>
		NSArray<DXTabItemViewInfo> IDXTabBarDataSource.TabsInfo {
			get {
				DXTabItemViewInfo[] nativeHeaderViews = Provider?.GetNativeHeaderViews();
				if(nativeHeaderViews != null)
					return NSArray<DXTabItemViewInfo>.FromNSObjects(nativeHeaderViews);
				return null;
			}
		}


        /// <summary>
        /// The inner provider is disposed only on explicit disposal, not on the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing)
                Provider?.Dispose();
            base.Dispose(disposing);
        }
	}
}
