/*
 * Generic disposable contract that supplies a tab view's native header models and content views by
 * index, the item count, and registration of change listeners.
 */
using System;

namespace DevExpress.Maui.Controls.iOS.Internal {
	internal interface ITabViewDataProvider<TNativeItemHeaderModel, TNativeContentView, TNativeTabControlItemsChangedListener> : IDisposable
	{
		TNativeItemHeaderModel GetHeaderView(int index);
		TNativeItemHeaderModel[] GetNativeHeaderViews();
		TNativeContentView GetView(int index);
		int ItemsCount { get; }
		void AddListener(TNativeTabControlItemsChangedListener listener);
	}
}
