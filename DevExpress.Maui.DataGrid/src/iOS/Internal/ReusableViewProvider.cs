/*
 * Lets rows without a Maui template fall back to native grid views. A null template routes
 * creation, updating and recycling to NativeViewProvider, while MivaFenViewContainer children stay
 * on the templated path. Native views released by StoreAsFreeCore are queued here and handed out
 * again before a new one is requested from the native provider.
 */
using System;
using System.Collections.Generic;
using CoreGraphics;
using DevExpress.iOS.Grid;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public abstract class ReusableViewProvider : ReusableViewProviderBase {
		/// <summary>
		/// Native views freed from containers, handed out first-in first-out by GetOrCreateView
		/// when the template is null.
		/// </summary>
		readonly Queue<UIView> nativeViewCache = new Queue<UIView>();
		public ReusableViewProvider(DataGridView gridView, DevExpress.iOS.Grid.IDXGridReusableViewProvider nativeViewProvider, Action<int> correctItemsLayout) : base(gridView, correctItemsLayout) {
			NativeViewProvider = nativeViewProvider;
		}
		public DevExpress.iOS.Grid.IDXGridReusableViewProvider NativeViewProvider { get; set; }
		/// <summary>
		/// A native child is queued only when a native provider exists; with none, StoreAsFree just
		/// detaches it.
		/// </summary>
		protected override void StoreAsFreeCore(ViewContainer viewContainer, bool force) {
			if(viewContainer?.Child is MivaFenViewContainer) {
				base.StoreAsFreeCore(viewContainer, force);
			} else if(viewContainer?.Child != null) {
				var nativeViewProvider = NativeViewProvider;
				if(nativeViewProvider != null) {
					nativeViewProvider.StoreAsFree(viewContainer.Child, force);
					nativeViewCache.Enqueue(viewContainer.Child);
				}
			}
		}
		public override void UpdateView(UIView view, bool isFocused) {
			var viewContainer = view as ViewContainer;
			if(viewContainer == null || viewContainer.Child == null) return;
			if(!(viewContainer.Child is MivaFenViewContainer)) {
				NativeViewProvider?.UpdateView(GetNativeView(viewContainer), isFocused);
			}
		}
		/// <summary>
		/// After the base replaces or rebinds the child, a native child is still refreshed for the
		/// new row by the native provider.
		/// </summary>
		protected override void UpdateRendererTemplate(ViewContainer viewContainer, int rowIndex, DataTemplate template) {
			base.UpdateRendererTemplate(viewContainer, rowIndex, template);
			if(!(viewContainer?.Child is MivaFenViewContainer)) {
				NativeViewProvider?.UpdateView(GetNativeView(viewContainer), rowIndex);
			}
		}
		protected virtual UIView GetNativeView(ViewContainer viewContainer) {
			return viewContainer?.Child;
		}
		protected override UIView GetOrCreateView(DataTemplate template, int rowIndex) {
			if(template == null) {
				if(nativeViewCache.Count == 0) return CreateNativeView(rowIndex);
				return nativeViewCache.Dequeue();
			} else
				return base.GetOrCreateView(template, rowIndex);
		}
		public override void UpdateViewInfo(MivaFenViewInfoBase viewInfo) {
			NativeViewProvider?.UpdateViewInfo(viewInfo);
		}
		protected virtual UIView CreateNativeView(int rowIndex) {
			return NativeViewProvider?.RequestViewByIndex(rowIndex);
		}
		protected override void Dispose(bool disposing) {
			NativeViewProvider = null;
			base.Dispose(disposing);
		}
	}
}
