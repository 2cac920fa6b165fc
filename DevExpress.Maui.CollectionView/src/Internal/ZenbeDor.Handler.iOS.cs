/*
 * Binds the cross-platform collection view to the native DXListView on iOS. On connect, every
 * mapped property is pushed to the native view, a view provider and two delegates are created and
 * handed to it, and the native view controller gets a wrapper and a forced update. Each later
 * property change runs through UpdateValue into ApplyPropertyChange, which maps one property name
 * to native setters. Disconnect detaches the controller first, then the delegates and providers.
 */
using System;
using System.Reflection;
using CoreGraphics;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.iOS.ListView;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.CollectionView.iOS.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Foundation;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using ObjCRuntime;
using UIKit;
using Microsoft.Maui.Controls;
using Rect = Microsoft.Maui.Graphics.Rect;
using DevExpress.Maui.CollectionView.iOS;

namespace DevExpress.Maui.CollectionView.Internal {
	public class ZenbeDorHandler : DXViewHandler<ZenbeDorBase, DXListView> {
		/// <summary>
		/// Only weak references are kept here; Target returns null once the object has been
		/// collected.
		/// </summary>
		internal WeakReference viewProviderRef;
		internal WeakReference listViewDelegateRef;
		internal WeakReference swipeViewDelegateRef;

		/// <summary>
		/// Hides the base VirtualView typed as ZenbeDorBase and exposes it through the interface
		/// instead.
		/// </summary>
		public new IZenbeDor VirtualView =>  (IZenbeDor)base.VirtualView;
		/// <summary>
		/// Throws if read before ConnectHandler, while viewProviderRef is still null.
		/// </summary>
		internal ViewProvider viewProvider => (ViewProvider)viewProviderRef.Target;

		protected override DXListView CreateNativeView() {
			return new DXListView();
		}

		protected override void ConnectHandler(DXListView nativeView) {
			base.ConnectHandler(nativeView);
			// Properties are pushed before the providers and delegates exist, so no property case
			// may depend on them.
			AssignProperties();
			var viewProvider = new ViewProvider(VirtualView);
			var listViewDelegate = new ListViewDelegate(VirtualView);
			var swipeViewDelegate = new SwipeViewDelegate(VirtualView, viewProvider);
			viewProviderRef = new WeakReference(viewProvider);
			listViewDelegateRef = new WeakReference(listViewDelegate);
			swipeViewDelegateRef = new WeakReference(swipeViewDelegate);
			// One provider serves both item views and swipe item views, and it is shared with the
			// swipe delegate.
			nativeView.ItemViewProvider = viewProvider;
			nativeView.SwipeItemsViewProvider = viewProvider;
			nativeView.Delegate = listViewDelegate;
			nativeView.SwipeViewDelegate = swipeViewDelegate;
			((ZenbeDorBase)VirtualView).NativeViewController.SetNativeView(new NativeViewWrapper(nativeView));
			((ZenbeDorBase)VirtualView).NativeViewController.ForceUpdate();
		}

		/// <summary>
		/// The controller loses its native view before the base disconnect and before the delegates
		/// and providers are detached.
		/// </summary>
		protected override void DisconnectHandler(DXListView nativeView) {
			((ZenbeDorBase)VirtualView).NativeViewController.SetNativeView(null);
			base.DisconnectHandler(nativeView);
			nativeView.Delegate = null;
			nativeView.SwipeViewDelegate = null;
			nativeView.ItemViewProvider = null;
			nativeView.SwipeItemsViewProvider = null;
		}

		/// <summary>
		/// The base mapper runs first, then the name-based switch, so a mapped property can be
		/// applied twice.
		/// </summary>
		public override void UpdateValue(string property) {
			base.UpdateValue(property);
			ApplyPropertyChange(property);
		}

		protected override void UpdateAll() {
			// A disposed native view skips both the base update and the reflection pass.
			if(PlatformView.IsDisposed())
				return;
			base.UpdateAll();
			AssignProperties();
		}

		void AssignProperties() {
			if(PlatformView.IsDisposed())
				return;
			// Reapplies every public instance property of ZenbeDor by name. Names with no
			// case in ApplyPropertyChange are ignored.
			var properties = typeof(ZenbeDor).GetProperties(BindingFlags.Instance | BindingFlags.Public);
			foreach(var property in properties)
				ApplyPropertyChange(property.Name);
		}

		/// <summary>
		/// Cases mix ZenbeDor and IZenbeDor member names, so matching relies on both types using
		/// the same property names.
		/// </summary>
		void ApplyPropertyChange(string propertyName) {
			switch(propertyName) {
				case nameof(ZenbeDor.BackgroundColor):
					PlatformView.BackgroundColor = VirtualView.BackgroundColor.ToUIColorDX();
					break;
				case nameof(ZenbeDor.AllowCascadeUpdate):
					PlatformView.AllowCascadeUpdate = VirtualView.AllowCascadeUpdate;
					break;
				case nameof(ZenbeDor.ReduceSizeToContent):
					PlatformView.ReduceSizeToContent = VirtualView.ReduceSizeToContent;
					// After changing ReduceSizeToContent, MAUI is told the platform size changed
					// so the element gets remeasured.
					MauiReflection.VisualElement.PlatformSizeChanged(VirtualView as VisualElement);
					break;
				case nameof(IZenbeDor.Orientation):
					PlatformView.Orientation = VirtualView.Orientation.ToNative();
					break;
				case nameof(IZenbeDor.MinItemSize):
					PlatformView.MinItemSize = VirtualView.MinItemSize;
					break;
				case nameof(IZenbeDor.ItemSize):
					PlatformView.ItemSize = VirtualView.ItemSize;
					break;
				case nameof(IZenbeDor.ItemSpacing):
					PlatformView.ItemSpacing = VirtualView.ItemSpacing;
					break;
				case nameof(IZenbeDor.ItemSpanCount):
					PlatformView.SpanCount = VirtualView.ItemSpanCount;
					break;
				case nameof(IZenbeDor.ItemSpanSpacing):
					PlatformView.SpanSpacing = VirtualView.ItemSpanSpacing;
					break;
				case nameof(IZenbeDor.MinGroupHeaderSize):
					PlatformView.MinGroupItemSize = VirtualView.MinGroupHeaderSize;
					break;
				case nameof(IZenbeDor.GroupHeaderSize):
					PlatformView.GroupItemSize = VirtualView.GroupHeaderSize;
					break;
				case nameof(IZenbeDor.IndicatorColor):
					PlatformView.IndicatorColor = VirtualView.IndicatorColor.ToUIColorDX();
					break;
				case nameof(IZenbeDor.IsRefreshing):
					PlatformView.IsRefreshing = VirtualView.IsRefreshing;
					break;
				case nameof(IZenbeDor.IsLoadMoreEnabled):
					PlatformView.IsLoadMoreEnabled = VirtualView.IsLoadMoreEnabled;
					break;
				case nameof(IZenbeDor.IsPullToRefreshEnabled):
					PlatformView.IsPullToRefreshEnabled = VirtualView.IsPullToRefreshEnabled;
					break;
				case nameof(IZenbeDor.IsScrollBarVisible):
					PlatformView.IsScrollBarVisible = VirtualView.IsScrollBarVisible;
					break;
				case nameof(IZenbeDor.AllowScrollsToTop):
					PlatformView.AllowScrollsToTop = VirtualView.AllowScrollsToTop;
					break;
				// Changing IsEnabled also refreshes the items so they redraw in the new state.
				case nameof(IZenbeDor.IsEnabled):
					PlatformView.Enabled = VirtualView.IsEnabled;
					PlatformView.UpdateItems();
					break;
				case nameof(IZenbeDor.ItemSeparatorColor):
					PlatformView.ItemSeparatorColor = VirtualView.ItemSeparatorColor.ToUIColorDX();
					break;
				case nameof(IZenbeDor.ItemSeparatorThickness):
					PlatformView.ItemSeparatorThickness = VirtualView.ItemSeparatorThickness;
					break;
				case nameof(IZenbeDor.ItemSeparatorCapMargin):
					// The cap margin's Width is the start margin and its Height the end margin; a
					// value of (16, 8) gives start 16 and end 8.
					PlatformView.StartItemSeparatorCapMargin = VirtualView.ItemSeparatorCapMargin.Width;
					PlatformView.EndItemSeparatorCapMargin = VirtualView.ItemSeparatorCapMargin.Height;
					break;
				case nameof(IZenbeDor.ItemSeparatorShowBeforeGroup):
					PlatformView.ShowItemSeparatorBeforeGroup = VirtualView.ItemSeparatorShowBeforeGroup;
					break;
				case nameof(IZenbeDor.GroupItemSeparatorColor):
					PlatformView.GroupItemSeparatorColor = VirtualView.GroupItemSeparatorColor.ToUIColorDX();
					break;
				case nameof(IZenbeDor.GroupItemSeparatorThickness):
					PlatformView.GroupItemSeparatorThickness = VirtualView.GroupItemSeparatorThickness;
					break;
				case nameof(IZenbeDor.GroupItemSeparatorCapMargin):
					PlatformView.StartGroupItemSeparatorCapMargin = VirtualView.GroupItemSeparatorCapMargin.Width;
					PlatformView.EndGroupItemSeparatorCapMargin = VirtualView.GroupItemSeparatorCapMargin.Height;
					break;
				// The ripple settings change no native property; they only refresh the views now
				// on screen.
				case nameof(IZenbeDor.UseRippleEffect):
				case nameof(IZenbeDor.RippleColor):
				case nameof(IZenbeDor.RippleEffectPosition):
					PlatformView.UpdateVisibleViews();
					break;
				// Any of these six properties recomputes both ActualShowHeader and
				// ActualShowFooter.
				case nameof(IZenbeDor.HeaderTemplate):
				case nameof(IZenbeDor.FooterTemplate):
				case nameof(IZenbeDor.Header):
				case nameof(IZenbeDor.Footer):
				case nameof(IZenbeDor.ShowHeader):
				case nameof(IZenbeDor.ShowFooter):
					ZenbeDorBase collectionView = (ZenbeDorBase)VirtualView;
					PlatformView.ShowHeader = collectionView.ActualShowHeader;
					PlatformView.ShowFooter = collectionView.ActualShowFooter;
					break;
			}
		}
	}
}
