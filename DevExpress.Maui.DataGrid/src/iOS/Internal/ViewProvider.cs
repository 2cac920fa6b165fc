/*
 * Supplies one non-recycled templated view. RequestView builds it from the template chosen for the
 * current binding context, and UpdateView rebinds it to a fresh context. The context and the
 * layout callback come from delegates given at construction and are dropped on dispose.
 */
using System;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using UIKit;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class ViewProvider : ViewProviderBase, IDXGridViewProvider {
		Action updateLayoutAction;
		Func<object> getBindingContext;
		readonly DataTemplate dataTemplate;
		public ViewProvider(Action updateLayoutAction, DataGridView gridView, Func<object> getBindingContext, DataTemplate dataTemplate) : base(gridView) {
			this.updateLayoutAction = updateLayoutAction;
			this.getBindingContext = getBindingContext;
			this.dataTemplate = dataTemplate;
		}
		public UIView RequestView() {
			var gridView = GridView;
			if(gridView == null) return null;
			var bindingContext = getBindingContext();
			var template = dataTemplate.SelectTemplate(bindingContext, gridView);
			var result = GetTemplatedView(template, updateLayoutAction);
			result.Element.BindingContext = bindingContext;
			return result;
		}
		public void UpdateView(UIView view) {
			// The view must be one returned by RequestView.
			var container = (MivaFenViewContainer)view;
			container.Element.BindingContext = getBindingContext();
		}
		protected override void Dispose(bool disposing) {
			updateLayoutAction = null;
			getBindingContext = null;
			base.Dispose(disposing);
		}
	}
}
