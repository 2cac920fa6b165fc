/*
 * Binds a TabView to a native DXTabControlUIView on iOS. ConnectHandler attaches the items,
 * installs a data provider and prepares the tab-bar settings. It then syncs the selected index
 * both ways, subscribes to native selection and tap events through a weakly held wrapper, and
 * replays all appearance properties. UpdateValue turns one property name into writes on the
 * control or its settings, trying the control, tab-item and header-panel groups in turn. Native
 * selection changes flow back into SelectedItemIndex and SelectedItem.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.Maui.Controls.iOS.Internal;
using DevExpress.iOS.Navigation;
using UIKit;
using DevExpress.Maui.Controls.Internal;
using Foundation;

namespace DevExpress.Maui.Controls.Internal {
	public class TabViewHandler : DXViewHandler<TabView, DXTabControlUIView>
	{
		/// <summary>
		/// While this locker is locked, UpdateValue still runs the base update but writes nothing
		/// to the native control.
		/// </summary>
		readonly Locker updateLocker = new Locker();
		TabViewActualAppearance ActualAppearance { get { return this.Element.ActualAppearance; } }
		/// <summary>
		/// True only while UpdateAll replays properties; the SelectedItem case reads it so as not
		/// to force index 0 during the replay.
		/// </summary>
		bool IsUpdateAllRunning { get; set; }
		protected override DXTabControlUIView CreateNativeView() {
			return new DXTabControlUIView();
		}
		protected override void ConnectHandler(DXTabControlUIView nativeView) {
			foreach(var item in Element.Items)
				item.Attach(Element);
			base.ConnectHandler(nativeView);
			var dataProvider = new TabViewDataProvider(Element);
			// The tab bar settings are built locally and assigned to the control before the
			// UpdateAll pass below, so its settings writes reach the control.
			var settings = Control.Settings ?? new DXTabsSettings();
			// An existing TabBar settings object is kept. A missing one is created with empty
			// display, selection-indicator and shadow parts, which the Update*Properties methods
			// write into without null checks.
			if(settings.TabBar == null) 
				settings.TabBar = new DXTabBarSettings() {
					ItemsDisplaySettings = new DXTabItemDisplaySettings(),
					SelectionIndicatorSettings = new DXSelectionIndicatorSettings(),
					Shadow = new DXShadowInfo()
				};
			Control.DataSource = dataProvider;
			// A negative selected index is normalised to the first tab before the control sees it.
			if(Element.SelectedItemIndex < 0)
				Element.SelectedItemIndex = 0;
			// The wrapper reaches the handler through a WeakReference, so the native control's
			// event lists keep no strong reference to the handler.
			var weakControlEventWrapper = new WeakControlEventWrapper(this);
			Control.DidSelectedIndexChanged += weakControlEventWrapper.InvokeTabItemSelected;
			Control.DidTappedTab += weakControlEventWrapper.InvokeDidTappedTab;
			Control.SelectedItemIndex = Element.SelectedItemIndex;
			// If the control ends up with a different index than was requested, the element adopts
			// the control's value so both sides agree.
			if(Control.SelectedItemIndex != Element.SelectedItemIndex)
				Element.SelectedItemIndex = (int)Control.SelectedItemIndex;
			Control.Settings = settings;
			UpdateAll();
			// After the replay, SelectedItem is derived from the now settled SelectedItemIndex.
			UpdateSelectedElement();
		}
		protected override void DisconnectHandler(DXTabControlUIView platformView) {
			platformView.DidSelectedIndexChanged -= NativeTabControl_TabItemSelected;
			platformView.DidTappedTab -= NativeElement_DidTappedTab;
			// Once the settings are disposed, the Update*Properties methods see IsDisposed and
			// return false, so later updates write nothing.
			platformView.Settings?.Dispose();
			base.DisconnectHandler(platformView);
		}
		/// <summary>
		/// Runs the base update, then pushes every name in TabView.AppearancePropertyNames through
		/// UpdateValue, with IsUpdateAllRunning set for the duration.
		/// </summary>
		protected override void UpdateAll() {
			IsUpdateAllRunning = true;
			base.UpdateAll();
			foreach(var property in TabView.AppearancePropertyNames)
				UpdateValue(property);
			IsUpdateAllRunning = false;
		}
		public override void UpdateValue(string property) {
			base.UpdateValue(property);
			// Nothing reaches the native control while the locker is locked or after its platform
			// view is disposed.
			if(updateLocker.IsLocked || IsPlatformViewDisposed())
				return;
			// Each group returns true only for a name it applied, so a property is never handled
			// by two groups.
			if(UpdateTabControlProperties(property))
				return;
			if(UpdateTabItemProperties(property))
				return;
			UpdateHeaderPanelProperties(property);
		}
		void UpdateSelectedElement() {
			var selectedIndex = Element.SelectedItemIndex;
			// With ItemsSource, the item at SelectedItemIndex is found by counting through the
			// enumeration, e.g. index 2 selects the third item. An index past the end, or a
			// negative one, leaves SelectedItem unchanged. Without ItemsSource, the tab at that
			// index is used.
			if(Element.ItemsSource != null) {
				int index = 0;
				foreach(var item in Element.ItemsSource) {
					if(index == selectedIndex) {
						Element.SelectedItem = item;
						break;
					}
					index++;
				}
			} else
				Element.SelectedItem = Element.GetTab(selectedIndex);
		}
		void ApplyTabItemsParentProperties(string property) {
			var itemProperty = TabItem.ParentPropertyNameToItemPropertyName(property);
			// Only a TabView property that maps to an item property is forwarded: each item's
			// RaisePropertyChanged is called with the mapped name.
			if(itemProperty != null && !string.IsNullOrEmpty(itemProperty)) {
				foreach(var item in Element.Items)
					item.RaisePropertyChanged(itemProperty);
			}
		}
		bool UpdateTabItemProperties(string property) {
			var tabSettings = Control.Settings?.TabBar;
			// Returns false, letting the next group try, when the settings are missing or
			// disposed, or when the name is not one of the cases.
			if(tabSettings == null || tabSettings.IsDisposed())
				return false;
			var selectionSettings = tabSettings.SelectionIndicatorSettings;
			var itemsDisplaySettings = tabSettings.ItemsDisplaySettings;
			switch(property) {
				case nameof(TabView.SelectedItemHeaderIconColor):
					itemsDisplaySettings.SelectedIconColor = ActualAppearance.SelectedItemHeaderIconColor.ToUIColorDX();
					break;
				case nameof(TabView.SelectedItemHeaderTextColor):
					itemsDisplaySettings.SelectedTextColor = ActualAppearance.SelectedItemHeaderTextColor.ToUIColorDX();
					break;
				case nameof(TabView.SelectedItemHeaderBackgroundColor):
					itemsDisplaySettings.SelectedBackgroundColor = ActualAppearance.SelectedItemHeaderBackgroundColor.ToUIColorDX();
					break;
				case nameof(TabView.SelectedItemIndicatorColor):
					selectionSettings.SelectionBarColor = ActualAppearance.SelectedItemIndicatorColor.ToUIColorDX();
					break;
				case nameof(TabView.SelectedItemIndicatorHeight):
					selectionSettings.SelectionBarSize = Element.SelectedItemIndicatorHeight;
					break;
				case nameof(TabView.IsSelectedItemIndicatorVisible):
					selectionSettings.Hidden = !Element.IsSelectedItemIndicatorVisible;
					break;
				case nameof(TabView.ItemHeaderVisibleElements):
					// These casts assume the TabView enum values match the native ones number for
					// number; the same holds for the header-panel enums below.
					itemsDisplaySettings.DisplayMode = (TabControlItemDisplayMode)ActualAppearance.ItemHeaderVisibleElements;
					break;
				case nameof(TabView.ItemHeaderIconPosition):
					itemsDisplaySettings.IconPosition = (TabIconPosition)((int)ActualAppearance.ItemHeaderIconPosition);
					break;
				case nameof(TabView.ItemHeaderTextColor):
					itemsDisplaySettings.TextColor = ActualAppearance.ItemHeaderTextColor.ToUIColorDX();
					break;
				case nameof(TabView.ItemHeaderIconColor):
					itemsDisplaySettings.IconColor = ActualAppearance.ItemHeaderIconColor.ToUIColorDX();
					break;
				case nameof(TabView.ItemHeaderFontAttributes):
				case nameof(TabView.ItemHeaderFontSize):
				case nameof(TabView.ItemHeaderFontFamily):
					// Any of the three font properties rebuilds the whole font from the current
					// family, size and attributes, converted to a UIFont for this element.
					itemsDisplaySettings.Font = Microsoft.Maui.Font.OfSize(ActualAppearance.ItemHeaderFontFamily, ActualAppearance.ItemHeaderFontSize).WithAttributes(ActualAppearance.ItemHeaderFontAttributes).ConvertToUIFont(Element);
					break;
				case nameof(TabView.ItemHeaderPadding):
					itemsDisplaySettings.Paddings = ActualAppearance.ItemHeaderPadding.ToUIEdgeInsets();
					break;
				case nameof(TabView.ItemHeaderIconSpacing):
					// A negative spacing falls back to the property's default value; e.g. -4 is
					// replaced by ItemHeaderIconSpacingProperty.DefaultValue, while 0 is kept.
					itemsDisplaySettings.Spacing = ActualAppearance.ItemHeaderIconSpacing < 0 ? (double)TabView.ItemHeaderIconSpacingProperty.DefaultValue : ActualAppearance.ItemHeaderIconSpacing;
					break;
				case nameof(TabView.ItemHeaderWidth):
				case nameof(TabView.ItemHeaderMinWidth):
				case nameof(TabView.ItemHeaderMaxWidth):
					// Width, min and max are combined into one WidthInfo, so a change to any of
					// them resends all three; height below works the same way.
					itemsDisplaySettings.WidthInfo = NativeConverters.GetSize(ActualAppearance.ItemHeaderWidth, ActualAppearance.ItemHeaderMinWidth, ActualAppearance.ItemHeaderMaxWidth);
					break;
				case nameof(TabView.ItemHeaderHeight):
				case nameof(TabView.ItemHeaderMinHeight):
				case nameof(TabView.ItemHeaderMaxHeight):
					itemsDisplaySettings.HeightInfo = NativeConverters.GetSize(ActualAppearance.ItemHeaderHeight, ActualAppearance.ItemHeaderMinHeight, ActualAppearance.ItemHeaderMaxHeight);
					break;
				default:
					return false;
			}
			// Items are notified only after a recognised item property was applied.
			ApplyTabItemsParentProperties(property);
			return true;
		}
		bool UpdateHeaderPanelProperties(string property) {
			var tabSettings = Control.Settings?.TabBar;
			if(tabSettings == null || tabSettings.IsDisposed())
				return false;
			var shadowInfo = tabSettings.Shadow;
			switch(property) {
				case nameof(TabView.HeaderPanelPadding):
					tabSettings.Paddings = ActualAppearance.HeaderPanelPadding.ToUIEdgeInsets();
					break;
				case nameof(TabView.HeaderPanelPosition):
					Control.Position = (TabControlPosition)Convert.ToInt32(Element.HeaderPanelPosition);
					break;
				case nameof(TabView.HeaderPanelIndent):
					tabSettings.Indent = ActualAppearance.HeaderPanelIndent;
					break;
				case nameof(TabView.HeaderPanelItemSpacing):
					tabSettings.Spacing = ActualAppearance.HeaderPanelItemSpacing;
					break;
				case nameof(TabView.HeaderPanelBackgroundColor):
					tabSettings.BackgroundColor = ActualAppearance.HeaderPanelBackgroundColor.ToUIColorDX();
					break;
				case nameof(TabView.HeaderPanelContentAlignment):
					tabSettings.Alignment = (TabControlAlignment)Convert.ToInt32(Element.HeaderPanelContentAlignment);
					break;
				case nameof(TabView.ItemHeaderPlacementOnSelection):
					tabSettings.AutoScrollMode = (TabBarAutoScrollMode)((byte)Element.ItemHeaderPlacementOnSelection);
					break;
				case nameof(TabView.HeaderPanelHeight):
					tabSettings.Height = ActualAppearance.HeaderPanelHeight;
					break;
				case nameof(TabView.HeaderPanelMinHeight):
					tabSettings.MinHeight = ActualAppearance.HeaderPanelMinHeight;
					break;
				case nameof(TabView.HeaderPanelMaxHeight):
					tabSettings.MaxHeight = ActualAppearance.HeaderPanelMaxHeight;
					break;
				case nameof(TabView.HeaderPanelWidth):
					tabSettings.Width = ActualAppearance.HeaderPanelWidth;
					break;
				case nameof(TabView.HeaderPanelMinWidth):
					tabSettings.MinWidth = ActualAppearance.HeaderPanelMinWidth;
					break;
				case nameof(TabView.HeaderPanelMaxWidth):
					tabSettings.MaxWidth = ActualAppearance.HeaderPanelMaxWidth;
					break;
				case nameof(TabView.IsHeaderPanelShadowVisible):
					// Shadow opacity is either 0 or 1, taken from IsHeaderShadowVisible. It is
					// recomputed for visibility, colour and height changes; a radius change leaves
					// it as it is.
					shadowInfo.ShadowOpacity = Element.IsHeaderShadowVisible() ? 1 : 0;
					break;
				case nameof(TabView.HeaderPanelShadowColor):
					shadowInfo.ShadowOpacity = Element.IsHeaderShadowVisible() ? 1 : 0;
					shadowInfo.ShadowColor = ActualAppearance.HeaderPanelShadowColor.ToUIColorDX();
					break;
				case nameof(TabView.HeaderPanelShadowHeight):
					shadowInfo.ShadowOpacity = Element.IsHeaderShadowVisible() ? 1 : 0;
					shadowInfo.ShadowWidth = ActualAppearance.HeaderPanelShadowHeight;
					break;
				case nameof(TabView.HeaderPanelShadowRadius):
					shadowInfo.ShadowRadius = ActualAppearance.HeaderPanelShadowRadius;
					break;
				default:
					return false;
			}
			return true;
		}
		bool UpdateTabControlProperties(string property) {
			var settings = Control.Settings;
			if(settings == null || settings.IsDisposed())
				return false;
			switch(property) {
				case nameof(TabView.ScrollAnimationEnabled):
					Control.AnimationEnabled = Element.ScrollAnimationEnabled;
					break;
				case nameof(TabView.SwipeEnabled):
					Control.SwipeEnabled = Element.SwipeEnabled;
					break;
				case nameof(TabView.BackgroundColor):
					Control.BackgroundColor = ActualAppearance.BackgroundColor.ToUIColorDX();
					break;
				case nameof(TabView.SelectedItem):
					if(Element.ItemsSource != null) {
						int index = 0;
						// Items are compared with ==, and the loop does not stop at a match. If an
						// item occurs twice the later index wins; no match leaves the control's
						// index as it was.
						foreach(var item in Element.ItemsSource) {
							if(item == Element.SelectedItem)
								Control.SelectedItemIndex = index;
							index++;
						}
					} else {
						// A null or non-TabItem SelectedItem resets the control to index 0, except
						// during UpdateAll, so the replay does not overwrite the control's current
						// index.
						if(Element.SelectedItem != null && Element.SelectedItem is TabItem item)
							Control.SelectedItemIndex = Element.GetIndex(item);
						else if(!IsUpdateAllRunning)
							Control.SelectedItemIndex = 0;
					}
					break;
				case nameof(TabView.SelectedItemIndex):
					Control.SelectedItemIndex = Element.SelectedItemIndex;
					break;
				default:
					return false;
			}
			return true;
		}
		/// <summary>
		/// Hands the native control the negation of RaiseItemHeaderTapped's result for the tapped
		/// index.
		/// </summary>
		bool NativeElement_DidTappedTab(DXTabControlUIView tabView, int index) { return !Element.RaiseItemHeaderTapped(index); }
		void NativeTabControl_TabItemSelected(object sender, DXTabControlUIViewDelegateSelectedEventArgs e) {
			// The index is stored first. With ItemsSource the selected item is the tab's
			// BindingContext; otherwise it is the TabItem itself.
			Element.SelectedItemIndex = e.NewIndex;
			if(Element.ItemsSource != null)
				Element.SelectedItem = Element.GetTab(e.NewIndex).BindingContext;
			else
				Element.SelectedItem = Element.GetTab(e.NewIndex);
		}
		class WeakControlEventWrapper {
			readonly WeakReference handlerRef;
			public WeakControlEventWrapper(TabViewHandler handler) {
				handlerRef = new WeakReference(handler);
			}
			public void InvokeTabItemSelected(object sender, DXTabControlUIViewDelegateSelectedEventArgs e) {
				// Events that arrive after the handler was collected are ignored; the tap callback
				// then returns false.
				if (handlerRef.Target is TabViewHandler handler)
					handler.NativeTabControl_TabItemSelected(sender, e);
			}
			public bool InvokeDidTappedTab(DXTabControlUIView tabView, int index) { 
				return (handlerRef.Target is TabViewHandler handler) && handler.NativeElement_DidTappedTab(tabView, index);
			}
		}
	}
}
