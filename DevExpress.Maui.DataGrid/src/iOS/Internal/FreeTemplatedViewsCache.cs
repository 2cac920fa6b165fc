/*
 * Pools reusable native view containers per DataTemplate so templated cells can be recycled. Each
 * template gets its own first-in, first-out queue, created on the first put. A get for an unknown
 * template or an empty queue returns false with a null view.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.DataGrid.iOS.Internal {
	public class FreeTemplatedViewsCache {
		readonly Dictionary<DataTemplate, Queue<MivaFenViewContainer>> freeTemplatedViewsCache = new Dictionary<DataTemplate, Queue<MivaFenViewContainer>>();
		public bool TryGetFreeView(DataTemplate key, out MivaFenViewContainer? freeView) {
			if(freeTemplatedViewsCache.TryGetValue(key, out var freeViews)) {
				return freeViews.TryDequeue(out freeView);
			}
			freeView = null;
			return false;
		}
		public void PutFreeView(DataTemplate key, MivaFenViewContainer freeView) {
			if(!freeTemplatedViewsCache.TryGetValue(key, out var freeViews)) {
				freeViews = new Queue<MivaFenViewContainer>();
				freeTemplatedViewsCache.Add(key, freeViews);
			}
			freeViews.Enqueue(freeView);
		}
	}
}
