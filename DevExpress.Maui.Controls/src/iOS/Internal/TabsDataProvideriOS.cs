/*
 * Implements the iOS specifics of the shared tab data provider: it builds native header infos from
 * text, an icon or a custom view, wraps MAUI content in native container views, and notifies the
 * native pager's update delegates. Header icons are converted to platform images asynchronously on
 * the dispatcher and assigned once ready, so a header can appear before its icon. Content and
 * header changes are reported by index to every registered listener.
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using System;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using DevExpress.Maui.Controls.Internal;
	using DevExpress.iOS.Navigation;
	using DevExpress.Maui.Core.Internal;
	using Foundation;
	using Microsoft.Maui.Controls;
	using UIKit;
	using Image = UIKit.UIImage;

	abstract class TabsDataProvideriOS<TContent> : TabViewDataProviderBase<TContent, DXTabControlUIView, DXTabItemViewInfo, UIView, IDXPagerDataSourceUpdatesDelegate>, ITabViewDataProvider<DXTabItemViewInfo, UIView, IDXPagerDataSourceUpdatesDelegate>
		where TContent : VisualElement {
		protected TabsDataProvideriOS(Element tabControl, TabView tabs) : base(tabControl, tabs) { }

		/// <summary>
		/// A change of listener is reported to it as a full items change.
		/// </summary>
		protected override void RaiseListenerChanged(IDXPagerDataSourceUpdatesDelegate listener) {
			listener.OnItemsChanged();
		}

		/// <summary>
		/// Null text or a null icon leaves that part of the native header unset.
		/// </summary>
		protected override DXTabItemViewInfo GetItemHeaderModel(string headerText, ImageSource headerIcon) {
			DXTabItemViewInfo result = new DXTabItemViewInfo();
			DXTabItemData nativeHeader = new DXTabItemData();

			if(headerText != null)
				nativeHeader.Title = headerText;

			if(headerIcon != null)
				SetImage(nativeHeader, headerIcon);

			result.ViewData = nativeHeader;
			return result;
		}

		protected override TabItemController<DXTabItemViewInfo, UIView> CreateTabItemController(TabItem tabItem) => new TabItemController(tabItem);

		protected override TabViewTemplatedViewProviderBase<UIView> CreateDataProvider(Element parent, DataTemplate contentTemplate, bool isContent) => new TabViewTemplatedViewProvider(parent, contentTemplate, isContent);

		void SetImage(DXTabItemData nativeHeader, ImageSource headerIcon) {
			if(headerIcon is null)
				return;

			// The conversion is awaited inside the dispatched action, so the header is returned
			// before its Icon is set.
			TabControl.Dispatcher.DispatchIfRequered(async () => {
				Image icon = await ImageConverter.ToPlatformImageAsync(headerIcon);
				nativeHeader.Icon = icon;
			});
		}

		/// <summary>
		/// Collects one header info per item in index order; with no items the array is empty.
		/// </summary>
		public DXTabItemViewInfo[] GetNativeHeaderViews() {
			DXTabItemViewInfo[] result = new DXTabItemViewInfo[ItemsCount];
			for(int i = 0; i < ItemsCount; i++) {
				result[i] = GetHeaderView(i);
			}
			return result;
		}

		protected override UIView WrapInContainer(VisualElement view) => new DXViewContainer(view);

		protected override DXTabItemViewInfo GetItemHeaderModel(UIView headerContent) {
			return new DXTabItemViewInfo() { ViewData = new DXTabItemData() { CustomView = headerContent } };
		}

		protected override UIView WrapViewContentIntoContainer(VisualElement tabItemContent) => WrapInContainer(tabItemContent);

		public override void Dispose() {
			if(onLoadingBackgroundTasks != null) {
				onLoadingBackgroundTasks.Clear();
				onLoadingBackgroundTasks = null;
			}
			base.Dispose();
		}

		/// <summary>
		/// Indexes are cast to nuint for the native delegate, so they must not be negative.
		/// </summary>
		internal override void RaiseContentChanged(int index) {
			foreach(var listener in listeners)
				listener.OnItemContentChanged((nuint)index);
		}

		internal override void RaiseHeaderContentChanged(int index) {
			foreach(var listener in listeners)
				listener.OnItemHeaderContentChanged((nuint)index);
		}

		IList<Task> onLoadingBackgroundTasks;
	}
}
