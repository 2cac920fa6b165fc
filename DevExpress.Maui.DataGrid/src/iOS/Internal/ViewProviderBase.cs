/*
 * Base of the grid's iOS view providers: keeps the grid weakly and builds templated Maui content
 * wrapped in a MivaFenViewContainer.
 */
using System;
using Foundation;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public abstract class ViewProviderBase : NSObject {
		readonly WeakReference<DataGridView> gridViewRef;
		public ViewProviderBase(DataGridView gridView) {
			gridViewRef = new WeakReference<DataGridView>(gridView);
		}
		protected DataGridView GridView {
			get {
				DataGridView result;
				if(!gridViewRef.TryGetTarget(out result)) return null;
				return result;
			}
		}
		protected virtual MivaFenViewContainer GetTemplatedView(DataTemplate template, Action correctItemsLayoutAction, bool addToRenderersCache = true) {
			var content = (VisualElement)template.CreateContent();
			// Content starts with no data and is parented to the grid before it is wrapped;
			// callers assign the real binding context afterwards.
			content.BindingContext = null;
			content.Parent = GridView;
			return new MivaFenViewContainer(content, template) {
				Update = correctItemsLayoutAction
			};
		}
	}
}
