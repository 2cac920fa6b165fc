/*
 * Keeps a list of per-tab controllers index-aligned with TabControl.Items and builds native header
 * models and content views for each index on demand. When ItemsSource is null, these come from the
 * tab items themselves. Otherwise they come from data providers created lazily from ItemTemplate
 * and ItemHeaderTemplate. Built results are cached in the controllers. Collection changes,
 * template changes and ItemsSource changes update or clear those caches and dispose the providers
 * as needed. Each collection change or template change ends by calling RaiseListenerChanged for
 * every registered listener, and subclasses override the Raise virtuals to receive per-index
 * notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using static DevExpress.Maui.Core.Internal.HotReloadHelper;

namespace DevExpress.Maui.Controls.Internal {
	internal abstract class TabViewDataProviderBase<TContent, TNativeTabView, TNativeItemHeaderModel, TNativeContentView, TNativeTabControlItemsChangedListener> : IDisposable 
		where TContent : VisualElement 
		where TNativeItemHeaderModel : class 
		where TNativeContentView : class {
		protected readonly List<TNativeTabControlItemsChangedListener> listeners = new List<TNativeTabControlItemsChangedListener>();
		DataTemplate contentTemplate;
		DataTemplate headerContentTemplate;
		TabViewTemplatedViewProviderBase<TNativeContentView> dataProvider;
		TabViewTemplatedViewProviderBase<TNativeContentView> headerDataProvider;
		/// <summary>
		/// Entry i belongs to TabControl.Items[i]. The getters check Count &gt; index before
		/// reading an entry.
		/// </summary>
		readonly List<TabItemController<TNativeItemHeaderModel, TNativeContentView>> cachedItems = new List<TabItemController<TNativeItemHeaderModel, TNativeContentView>>();
		protected readonly Element parent;

		protected TabViewDataProviderBase(Element parent, TabView tabControl) {
			this.parent = parent;
			TabControl = tabControl;
			TabControl.ItemsChanged += TabItemCollectionChanged;
			TabControl.PropertyChanged += TabControlChanged;
			// The cache is filled during construction, so indices line up before the first Get
			// call.
			TabItemsToCache();
		}
		public int ItemsCount => TabControl.Items.Count;
		protected TabView TabControl { get; }
		bool UseItemsSource => TabControl.ItemsSource != null;
		void TabItemsToCache() {
			// Each item is cast to TabViewItem, so a different TabItem type in Items throws
			// InvalidCastException here.
			foreach(TabViewItem tabItem in TabControl.Items)
				cachedItems.Add(GetTabItemController(tabItem));
		}
		public void AddListener(TNativeTabControlItemsChangedListener listener) {
			listeners.Add(listener);
		}
		public TNativeItemHeaderModel GetHeaderView(int index) {
			// A cache hit returns the stored header. Otherwise the header is built from Items or
			// from ItemsSource, and those builders store their result back in the cache.
			if(cachedItems.Count > index && cachedItems[index].CachedNativeHeader != null)
				return cachedItems[index].CachedNativeHeader;
			if(!UseItemsSource)
				return GetHeaderFromItems(index);
			return GetHeaderFromItemsSource(index);
		}
		public TNativeContentView GetView(int index) {
			if (cachedItems.Count > index && cachedItems[index].CachedNativeView != null)
				return cachedItems[index].CachedNativeView;
			if (!UseItemsSource)
				return GetViewFromItems(index);
			return GetViewFromItemsSource(index);
		}
		public IList<TNativeItemHeaderModel> GetHeaderViews() {
			List<TNativeItemHeaderModel> views = new List<TNativeItemHeaderModel>();
			for (int i = 0; i < ItemsCount; i++)
				views.Add(GetHeaderView(i));
			return views;
		}
		void UpdateItemsSource(IEnumerable itemsSource) {
			// Only the providers are dropped here. They are recreated on the next request that
			// needs them, from the templates current at that time.
			ResetDataProvider();
			ResetHeaderDataProvider();
		}
		void UpdateItemTemplate(DataTemplate template) {
			// Assigning the same template reference again does nothing.
			if(contentTemplate == template)
				return;
			contentTemplate = template;
			// The clearing helpers act only when ItemsSource is set, so the views of tabs defined
			// directly in Items survive a template change.
			ClearItemCaches();
			ResetDataProvider();
			RaiseItemChanged();
			RaiseContentTemplateChanged();
		}
		void UpdateItemHeaderTemplate(DataTemplate template) {
			if(headerContentTemplate == template)
				return;
			headerContentTemplate = template;
			ClearHeaderItemCaches();
			ResetHeaderDataProvider();
			RaiseItemChanged();
			RaiseHeaderTemplateChanged();
		}
		protected void UpdateItemHeader(string itemHeaderTextFieldPath, string itemHeaderIconFieldPath) {
			// Acts only for headers built from ItemsSource without a header template. Clearing
			// their caches makes the next GetHeaderView rebuild them.
			if(headerContentTemplate != null || !UseItemsSource)
				return;
			ClearHeaderItemCaches();
			RaiseItemChanged();
		}
		void TabItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			switch(e.Action) {
				case NotifyCollectionChangedAction.Add:
					// For example, two items added at NewStartingIndex 3 give i = 3 and i = 4, and
					// each item is read from NewItems at i - 3.
					for (int i = e.NewStartingIndex; i < e.NewStartingIndex + e.NewItems.Count; i++) {
						var tabItem = (TabItem)e.NewItems[i - e.NewStartingIndex];
						if (i == cachedItems.Count)
							cachedItems.Add(GetTabItemController(tabItem));
						else {
							cachedItems.Insert(i, GetTabItemController(tabItem));
							// A tab inserted at or before the selected index pushes the selection
							// one step later; for example, with index 2 selected, an insert at 1
							// makes it 3. The increment is dispatched, so it runs after this
							// handler, and each such inserted item queues its own increment. On
							// Android, the content at the new selected index and at the inserted
							// index is also refreshed.
							if (TabControl.SelectedItemIndex >= i) {
								int insertedIndex = i;
								TabControl.Dispatcher.Dispatch(() => {
									TabControl.SelectedItemIndex++;
									if (DeviceInfo.Current.Platform == DevicePlatform.Android) {
										RaiseContentChanged(TabControl.SelectedItemIndex);
										RaiseContentChanged(insertedIndex);
									}
								});
							}
						}
						RaiseAddItem(i);
					}
					break;
				case NotifyCollectionChangedAction.Remove:
					// The loop runs backward so that each RemoveAt leaves lower indices unchanged.
					// For example, removing two items from index 5 removes 6 first, then 5.
					for (int i = e.OldStartingIndex + e.OldItems.Count - 1; i >= e.OldStartingIndex; i--) {
						if (cachedItems.Count > i) {
							cachedItems[i].ClearCache();
							cachedItems.RemoveAt(i);
							RaiseRemoveItem(i);
						}
					}
					break;
				case NotifyCollectionChangedAction.Replace:
					for (int j = e.NewStartingIndex; j < e.NewStartingIndex + e.NewItems.Count; j++) {
						var newTabItem = (TabItem)e.NewItems[j - e.NewStartingIndex];
						// The old controller's caches are cleared and its events detached before a
						// new controller takes its slot. Indices beyond the cache are skipped.
						if (cachedItems.Count > j) {
							cachedItems[j].ClearCache();
							UnsubscribeControllerEvents(cachedItems[j]);
							cachedItems[j] = GetTabItemController(newTabItem);
							RaiseReplaceItem(j);
						}
					}
					break;
				// Move leaves the cached controllers where they are, and only the listener
				// notification below runs.
				case NotifyCollectionChangedAction.Move:
					break;
				case NotifyCollectionChangedAction.Reset: {
					int index = 0;
					foreach (TabItemController<TNativeItemHeaderModel, TNativeContentView> cachedItem in cachedItems) {
						// Visual diagnostics are told about each old tab with its former index
						// before the cache is rebuilt from the current Items.
						VisualDiagnosticsHelper.OnChildRemoved(TabControl, cachedItem.TabItem, index++);
						UnsubscribeControllerEvents(cachedItem);
						cachedItem.ClearCache();
					}
					cachedItems.Clear();
					TabItemsToCache();
					RaiseClearItems();
					break;
				}
			}
			// Every action, Move included, finishes by notifying each listener.
			RaiseItemChanged();
		}
		internal virtual void RaiseClearItems() { }
		internal virtual void RaiseReplaceItem(int newIndex) { }
		internal virtual void RaiseRemoveItem(int oldIndex) { }
		internal virtual void RaiseAddItem(int newIndex) { }
		internal virtual void RaiseContentTemplateChanged() { }
		internal virtual void RaiseHeaderTemplateChanged() { }
		internal virtual void RaiseContentChanged(int index) { }
		internal virtual void RaiseHeaderContentChanged(int index) { }
		protected abstract TabItemController<TNativeItemHeaderModel, TNativeContentView> CreateTabItemController(TabItem tabItem);
		protected abstract void RaiseListenerChanged(TNativeTabControlItemsChangedListener listener);
		protected abstract TNativeContentView WrapInContainer(VisualElement headerContent);
		/// <summary>
		/// Only ItemsSource, ItemTemplate and ItemHeaderTemplate are handled here. The method is
		/// virtual so that subclasses can react to other properties.
		/// </summary>
		protected virtual void TabControlChanged(object sender, PropertyChangedEventArgs e) {
			var tabControl = (TabView)sender;
			switch (e.PropertyName) {
				case "ItemsSource":
					UpdateItemsSource(tabControl.ItemsSource);
					break;
				case "ItemTemplate":
					UpdateItemTemplate(tabControl.ItemTemplate);
					break;
				case "ItemHeaderTemplate":
					UpdateItemHeaderTemplate(tabControl.ItemHeaderTemplate);
					break;
			}
		}
		TabItemController<TNativeItemHeaderModel, TNativeContentView> GetTabItemController(TabItem tabItem) {
			var tabItemController = CreateTabItemController(tabItem);
			// Every controller is subscribed when it is created, so its content and header events
			// come back here and are turned into an index.
			SubscribeControllerEvents(tabItemController);
			return tabItemController;
		}
		void SubscribeControllerEvents(TabItemController<TNativeItemHeaderModel, TNativeContentView> controller) {
			controller.ItemContentChanged += OnControllerItemContentChanged;
			controller.ItemHeaderContentChanged += OnControllerItemHeaderContentChanged;
		}
		void UnsubscribeControllerEvents(TabItemController<TNativeItemHeaderModel, TNativeContentView> controller) {
			controller.ItemContentChanged -= OnControllerItemContentChanged;
			controller.ItemHeaderContentChanged -= OnControllerItemHeaderContentChanged;
		}
		void OnControllerItemHeaderContentChanged(object sender, EventArgs e) {
			// The index is found with IndexOf, so a controller that is no longer cached yields -1,
			// and that value is passed on.
			RaiseHeaderContentChanged(cachedItems.IndexOf(sender as TabItemController<TNativeItemHeaderModel, TNativeContentView>));
		}
		void OnControllerItemContentChanged(object sender, EventArgs e) {
			RaiseContentChanged(cachedItems.IndexOf(sender as TabItemController<TNativeItemHeaderModel, TNativeContentView>));
		}
		void RaiseItemChanged() {
			foreach (TNativeTabControlItemsChangedListener listener in listeners)
				RaiseListenerChanged(listener);
		}
		protected TNativeItemHeaderModel GetHeaderFromItems(int index) {
			// An index past the end of Items returns null and caches nothing.
			if (ItemsCount <= index)
				return null;
			TNativeItemHeaderModel headerView;
			if (TabControl.GetTab(index).HeaderContent != null) {
				var tab = TabControl.GetTab(index);
				// Custom HeaderContent is wrapped in a native container; otherwise the header is
				// built from the tab's text and icon.
				var tabContent = WrapInContainer(tab.HeaderContent);
				headerView = GetItemHeaderModel(tabContent);
			} else
				headerView = GetItemHeaderModel(TabControl.GetTab(index).GetHeaderText(), TabControl.GetTab(index).GetHeaderIcon());
			cachedItems[index].CachedNativeHeader = headerView;
			return headerView;
		}
		TNativeContentView GetViewFromItems(int index) {
			var tabItem = TabControl.GetTab(index);
			// The content of a TabViewItem is connected before GetContent is read. Null content
			// returns null without caching, so the next call tries again.
			if (tabItem is TabViewItem tabViewItem)
				tabViewItem?.ConnectContent();
			if (ItemsCount <= index || tabItem.GetContent() == null) return null;
			var tabItemContent = WrapViewContentIntoContainer(tabItem.GetContent());
			cachedItems[index].CachedNativeView = tabItemContent;
			return tabItemContent;
		}
		protected abstract TNativeItemHeaderModel GetItemHeaderModel(TNativeContentView headerContent);
		protected abstract TNativeItemHeaderModel GetItemHeaderModel(string headerText, ImageSource headerIcon);
		protected abstract TNativeContentView WrapViewContentIntoContainer(VisualElement tabItemContent);
		protected virtual TNativeItemHeaderModel GetHeaderFromItemsSource(int index) {
			// With no header template, the subclass builds the header directly. Caching that
			// header is left to the subclass.
			if (headerDataProvider == null && !TryCreateHeaderDataProvider())
				return GetHeaderFromItemsSourceWithoutTemplate(index);
			TabItem tabItem = TabControl.GetTab(index);
			// The header view is created with the tab's BindingContext, then enabled, so its
			// layout is turned on only after it has been bound and adopted.
			var view = headerDataProvider.RequestView(tabItem, tabItem.BindingContext);
			headerDataProvider.EnableView(view);
			var itemHeaderModel = GetItemHeaderModel(view);
			cachedItems[index].CachedNativeHeader = itemHeaderModel;
			return itemHeaderModel;
		}
		TNativeContentView GetViewFromItemsSource(int index) {
			// Without an ItemTemplate there is nothing to build, so null is returned and nothing
			// is cached.
			if (dataProvider == null && !TryCreateDataProvider()) {
				return null;
			}
			TabItem tabItem = TabControl.GetTab(index);
			var view = dataProvider.RequestView(tabItem, tabItem.BindingContext);
			dataProvider.EnableView(view);
			cachedItems[index].CachedNativeView = view;
			return view;
		}
		protected abstract TNativeItemHeaderModel GetHeaderFromItemsSourceWithoutTemplate(int index);
		bool TryCreateHeaderDataProvider() {
			if (TabControl.ItemsSource == null || TabControl.ItemHeaderTemplate == null)
				return false;
			// The header provider uses TabControl as its parent for resolving template selectors,
			// while the content provider below uses the parent element given to the constructor.
			headerDataProvider = CreateDataProvider(TabControl, TabControl.ItemHeaderTemplate, false);
			return true;
		}
		bool TryCreateDataProvider() {
			if (TabControl.ItemsSource == null || TabControl.ItemTemplate == null) {
				return false;
			}
			dataProvider = CreateDataProvider(parent, TabControl.ItemTemplate, true);
			return true;
		}
		protected abstract TabViewTemplatedViewProviderBase<TNativeContentView> CreateDataProvider(Element parent, DataTemplate contentTemplate, bool isContent);
		void ClearItemCaches() {
			if (UseItemsSource) {
				foreach (var cachedItem in cachedItems)
					cachedItem.CachedNativeView = null;
			}
		}
		void ClearHeaderItemCaches() {
			if (UseItemsSource) {
				foreach (var cachedItem in cachedItems)
					cachedItem.CachedNativeHeader = null;
			}
		}
		void ResetDataProvider() {
			if (dataProvider != null) {
				dataProvider.Dispose();
				dataProvider = null;
			}
		}
		void ResetHeaderDataProvider() {
			if (headerDataProvider != null) {
				headerDataProvider.Dispose();
				headerDataProvider = null;
			}
		}
		/// <summary>
		/// The order is: detach from TabControl, then unsubscribe and dispose each controller, then
		/// clear the caches, then dispose both providers. The provider fields still hold the
		/// disposed instances afterward.
		/// </summary>
		public virtual void Dispose() {
			TabControl.ItemsChanged -= TabItemCollectionChanged;
			TabControl.PropertyChanged -= TabControlChanged;
			foreach (var item in cachedItems) {
				UnsubscribeControllerEvents(item);
				item.Dispose();
			}
			ClearHeaderItemCaches();
			ClearItemCaches();
			dataProvider?.Dispose();
			headerDataProvider?.Dispose();
		}
	}
}
