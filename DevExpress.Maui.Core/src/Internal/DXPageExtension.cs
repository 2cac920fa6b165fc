/*
 * Provides an attached toolbar-items property for pages, and its items are pushed into the page's
 * own ToolbarItems only while that page is loaded. The first read of the property for a page
 * creates a tracked collection. It records that collection with a weak page reference in a static
 * list and hooks the page's Loaded and Unloaded events. A later set copies the new items into that
 * tracked collection. Loading clears the page's items and adds the tracked ones under the page's
 * name scope, and unloading strips scope and parent and clears them again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

namespace DevExpress.Maui.Core.Internal {
	public static class DXPageExtension {
		static List<PageInfo> pageInfos = new List<PageInfo>();
		public static readonly BindableProperty ToolbarItemsProperty = BindableProperty.CreateAttached(
			"ToolbarItems", typeof(IList<ToolbarItem>), typeof(DXPageExtension), null, defaultBindingMode: BindingMode.OneWay,
			propertyChanged: (x, ov, nv) => {
				var page = x as Page;
				if(page == null) return;
				// The tracked collection is found by matching a live weak page reference; if no
				// entry exists for this page, the new value is not copied anywhere.
				var item = pageInfos.FirstOrDefault(a => a.Page.TryGetTarget(out var p) && p == page);
				ObservableCollection<ToolbarItem> nav = null;
				item?.ToolbarItems.TryGetTarget(out nav);
				if(nav == null) return;
				nav.Clear();
				// A null value is treated as an empty list, so setting null empties the tracked
				// collection.
				foreach(ToolbarItem item_ in (IList<ToolbarItem>)nv ?? new List<ToolbarItem>())
					nav.Add(item_);
				var defToolbarItems = page.ToolbarItems;
				// A page that is already loaded won't raise Loaded again, so the new items are
				// attached at once; an unloaded page gets them at its next Loaded.
				if(page.IsLoaded) {
					defToolbarItems.Clear();
					OnPageLoaded(page, EventArgs.Empty);
				}
			}, defaultValueCreator: (x) => {
				var page = x as Page;
				if(page == null) return new List<ToolbarItem>();
				var itemInfo = pageInfos.FirstOrDefault(a => a.Page.TryGetTarget(out var p) && p == page);
				ObservableCollection<ToolbarItem> nav = null;
				itemInfo?.ToolbarItems.TryGetTarget(out nav);
				// Registration and the event hooks happen once per page, because a found entry
				// skips this block.
				if(itemInfo == null) {
					nav = new ObservableCollection<ToolbarItem>();
					itemInfo = new PageInfo(page, nav);
					pageInfos.Add(itemInfo);
					page.Loaded += OnPageLoaded;
					page.Unloaded += OnPageUnloaded;
				}
				return nav;
			});
		public static IList<ToolbarItem> GetToolbarItems(BindableObject view) {
			return (IList<ToolbarItem>)view.GetValue(ToolbarItemsProperty);
		}
		public static void SetToolbarItems(BindableObject view, IList<ToolbarItem> value) {
			if(!(view is Page))
				return;
			view.SetValue(ToolbarItemsProperty, value);
		}
		static void OnPageLoaded(object sender, EventArgs e) {
			// Entries whose page has been collected are pruned on every load and unload.
			ClearUnusablePageInfos();
			var page = sender as Page;
			if(page == null) return;
			var pageInfo = pageInfos.FirstOrDefault(x => x.Page.TryGetTarget(out var p) && p == page);
			if(pageInfo == null) return;
			AttachItems(pageInfo, page);
		}
		static void OnPageUnloaded(object sender, EventArgs e) {
			ClearUnusablePageInfos();
			var page = sender as Page;
			if(page == null) return;
			DetachItems(page);
		}
		static void ClearUnusablePageInfos() {
			pageInfos.RemoveAll(x => !x.Page.TryGetTarget(out var page));
		}
		static void AttachItems(PageInfo pageInfo, Page page) {
			var defToolbarItems = page.ToolbarItems;
			// Clearing first keeps repeated loads from adding the same items twice.
			defToolbarItems.Clear();
			if(!pageInfo.ToolbarItems.TryGetTarget(out var toolbarItems)) return;
			var nameScope = NameScope.GetNameScope(page);
			foreach(var item in toolbarItems) {
				defToolbarItems.Add(item);
				// Each item gets the page's name scope, so items share the page's name lookups
				// while attached.
				item.SetValue(NameScope.NameScopeProperty, nameScope);
			}
		}
		static void DetachItems(Page page) {
			foreach(var item in page.ToolbarItems) {
				// Scope and parent are reset before the list is cleared, so detached items keep no
				// link to this page.
				item.SetValue(NameScope.NameScopeProperty, null);
				item.Parent = null;
			}
			page.ToolbarItems.Clear();
		}
		class PageInfo {
			/// <summary>
			/// The table keeps each tracked collection alive for as long as its page lives, while
			/// the list holds both only weakly.
			/// </summary>
			static readonly ConditionalWeakTable<Page, ObservableCollection<ToolbarItem>> keepAlive = new ConditionalWeakTable<Page, ObservableCollection<ToolbarItem>>();
			public PageInfo(Page page, ObservableCollection<ToolbarItem> toolbarItems) {
				keepAlive.AddOrUpdate(page, toolbarItems);
				Page = new WeakReference<Page>(page);
				ToolbarItems = new WeakReference<ObservableCollection<ToolbarItem>>(toolbarItems);
			}
			public WeakReference<ObservableCollection<ToolbarItem>> ToolbarItems { get; }
			public WeakReference<Page> Page { get; set; }
		}
	}
}
