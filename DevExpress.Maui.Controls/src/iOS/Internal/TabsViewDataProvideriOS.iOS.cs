/*
 * Specializes the iOS tab data provider for a TabView whose items are Views, passing the TabView
 * as both the element and the tab source. A change to either header data member rebuilds the item
 * headers.
 */
namespace DevExpress.Maui.Controls.iOS.Internal {
	using System.ComponentModel;
	using DevExpress.iOS.Navigation;
	using Microsoft.Maui.Controls;

	class TabsViewDataProvideriOS : TabsDataProvideriOS<View> {
		public TabsViewDataProvideriOS(TabView tabView) : base(tabView, tabView) {
		}

		protected override void TabControlChanged(object sender, PropertyChangedEventArgs e) {
			base.TabControlChanged(sender, e);
			TabView tabView = (TabView)sender;
			switch(e.PropertyName) {
				case nameof(TabView.ItemHeaderTextDataMember):
				case nameof(TabView.ItemHeaderIconDataMember):
					UpdateItemHeader(tabView.ItemHeaderTextDataMember, tabView.ItemHeaderIconDataMember);
					break;
			}
		}

		/// <summary>
		/// Returns null unless a header text or icon member is named and the item has a binding
		/// context. Otherwise it binds the item's HeaderText and HeaderIcon to the named members
		/// and builds the header from the item.
		/// </summary>
		protected override DXTabItemViewInfo GetHeaderFromItemsSourceWithoutTemplate(int index) {
			var tabItemsSource = TabControl;
			var isMemberPresent = !string.IsNullOrEmpty(tabItemsSource.ItemHeaderTextDataMember) || !string.IsNullOrEmpty(tabItemsSource.ItemHeaderIconDataMember);
			if(isMemberPresent == false)
				return null;
			if(tabItemsSource.Items[index].BindingContext == null) {
				return null;
			}
			if(!string.IsNullOrEmpty(tabItemsSource.ItemHeaderTextDataMember))
				tabItemsSource.Items[index].SetBinding(TabViewItem.HeaderTextProperty, tabItemsSource.ItemHeaderTextDataMember);
			if(!string.IsNullOrEmpty(tabItemsSource.ItemHeaderIconDataMember))
				tabItemsSource.Items[index].SetBinding(TabViewItem.HeaderIconProperty, tabItemsSource.ItemHeaderIconDataMember);
			return GetHeaderFromItems(index);
		}
	}
}
