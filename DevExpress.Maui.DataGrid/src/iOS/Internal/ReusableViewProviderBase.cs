/*
 * Implements the native grid's reusable view interface with Maui DataTemplates. Each row view is a
 * ViewContainer whose single child is built from a template selected per row, bound to that row's
 * data and, when freed, parked in a per-grid cache of templated views keyed by template.
 * Subclasses choose the template, the binding context and whether freed views are recycled. The
 * grid, the cache and the layout callback are held weakly, so every entry point returns null or
 * does nothing once they are collected.
 */
using System;
using CoreGraphics;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public abstract class ReusableViewProviderBase : ViewProviderBase, IDXGridReusableViewProvider {
		readonly WeakReference<Action<int>> correctItemsLayoutActionRef;
		readonly WeakReference<FreeTemplatedViewsCache> templatedViewsCacheRef;
		protected abstract bool StoreFreeElements { get; }
		protected abstract DataTemplate GetTemplate(int visibleIndex);
		protected abstract object GetBindingContext(int rowIndex, object bindingContext);
		public ReusableViewProviderBase(DataGridView gridView, Action<int> correctItemsLayout) : base(gridView) {
			correctItemsLayoutActionRef = new WeakReference<Action<int>>(correctItemsLayout);
			templatedViewsCacheRef = new WeakReference<FreeTemplatedViewsCache>(DataGridViewHandler.GetFreeTemplatedViewsCache(gridView));
		}
		protected FreeTemplatedViewsCache TemplatedViewsCache {
			get {
				FreeTemplatedViewsCache result;
				if(!templatedViewsCacheRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		Action<int> CorrectItemsLayoutAction {
			get {
				Action<int> result;
				if(!correctItemsLayoutActionRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		/// <summary>
		/// Decides whether the current child is replaced. An empty container always gets a child,
		/// and a native child is kept until a template applies. A templated child is replaced when
		/// its template differs or none applies; with the same template it is kept and rebound,
		/// unless it is a MivaFenCellContainer. Example: a child built from template A, with
		/// actualTemplate A, returns false.
		/// </summary>
		bool ShouldUpdateViewContainerChild(ViewContainer viewContainer, DataTemplate actualTemplate) {
			if(viewContainer.Child != null) {
				var rendererContainer = viewContainer.Child as MivaFenViewContainer;
				if(rendererContainer == null || (actualTemplate != null && rendererContainer.Template == actualTemplate)) {
					return actualTemplate != null && (rendererContainer == null || viewContainer.Child is MivaFenCellContainer);
				}
			}
			return true;
		}
		void StoreRendererContainer(MivaFenViewContainer container) {
			TemplatedViewsCache?.PutFreeView(container.Template, container);
		}
		protected void CorrectItemsLayout(int rowIndex) {
			CorrectItemsLayoutAction?.Invoke(rowIndex);
		}
		protected virtual void StoreAsFreeCore(ViewContainer viewContainer, bool force) {
			var rendererContainer = viewContainer.Child as MivaFenViewContainer;
			if(rendererContainer != null)
				StoreRendererContainer(rendererContainer);
		}
		/// <summary>
		/// The binding context is fetched first because a DataTemplateSelector chooses its template
		/// from that data.
		/// </summary>
		protected virtual void UpdateRendererTemplate(ViewContainer viewContainer, int rowIndex, DataTemplate template) {
			var gridView = GridView;
			if(gridView == null) return;
			var bindingContext = GetBindingContext(rowIndex, null);
			var actualTemplate = template.SelectTemplate(bindingContext, gridView);
			if(ShouldUpdateViewContainerChild(viewContainer, actualTemplate)) {
				// The outgoing child is disposed, not cached.
				viewContainer.Child?.Dispose();
				viewContainer.Child = GetOrCreateView(actualTemplate, rowIndex);
			}
			var rendererContainer = viewContainer.Child as MivaFenViewContainer;
			if(rendererContainer != null) {
				UpdateBindingContext(rendererContainer, bindingContext);
				// Reassigned on every update, so a reused container reports layout changes for the
				// row it now shows, not the one it was built for.
				rendererContainer.Update = () => CorrectItemsLayout(rowIndex);
			}
		}
		protected void UpdateBindingContext(MivaFenViewContainer rendererContainer, object bindingContext) {
			var element = rendererContainer.Element;
			rendererContainer.ClearMeasureCache();
			element.BindingContext = bindingContext;
		}
		protected virtual UIView GetOrCreateView(DataTemplate template, int rowIndex) {
			MivaFenViewContainer result = null;
			if(TemplatedViewsCache?.TryGetFreeView(template, out result) ?? false) return result;
			return GetTemplatedView(template, null);
		}
		/// <summary>
		/// Views are recycled only when the subclass allows it or the caller forces it; otherwise
		/// the container keeps its child.
		/// </summary>
		public void StoreAsFree(UIView view, bool force) {
			if(view == null) return;
			if(!force && !StoreFreeElements) return;
			var viewContainer = (ViewContainer)view;
			StoreAsFreeCore(viewContainer, force);
			// Detaching has to come after StoreAsFreeCore, which reads the child in order to cache
			// it.
			viewContainer.Child = null;
		}
		public virtual UIView RequestViewByIndex(int visibleIndex) {
			var gridView = GridView;
			if(gridView == null) return null;
			var bindingContext = GetBindingContext(visibleIndex, null);
			var template = GetTemplate(visibleIndex);
			var actualTemplate = template.SelectTemplate(bindingContext, gridView);
			var result = new ViewContainer();
			result.Child = GetOrCreateView(actualTemplate, visibleIndex);
			return result;
		}
		public virtual void UpdateView(UIView view, int visibleIndex) {
			var viewContainer = (ViewContainer)view;
			var template = GetTemplate(visibleIndex);
			UpdateRendererTemplate(viewContainer, visibleIndex, template);
		}
		public virtual void UpdateView(UIView view, bool isFocused) {
		}
		public virtual void UpdateViewInfo(MivaFenViewInfoBase viewInfo) {
		}
		public virtual bool UpdateAppearanceOnUpdateView() {
			return StoreFreeElements;
		}
	}
}
