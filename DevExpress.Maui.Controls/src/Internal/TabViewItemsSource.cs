/*
 * Wraps a data source and re-raises its change notifications through a single CollectionChanged
 * event. An INotifyCollectionChanged source is forwarded unchanged. An IBindingList source has its
 * ListChanged events converted first.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DevExpress.Maui.Controls.Internal {
	internal class TabViewItemsSource {
		NotifyCollectionChangedEventHandler onCollectionChanged;
		public IEnumerable List { get; private set; }
		public event NotifyCollectionChangedEventHandler CollectionChanged {
			add { this.onCollectionChanged += value; }
			remove { this.onCollectionChanged -= value; }
		}
		public TabViewItemsSource(IEnumerable dataSource = null) {
			UpdateDataSource(dataSource);
		}
		public void UpdateDataSource(IEnumerable dataSource) {
			// Passing the current source again is a no-op, so repeated updates do not add
			// duplicate handlers.
			if (this.List == dataSource)
				return;
			// The old source is unsubscribed before List is replaced, because the unsubscribe
			// tests whatever List currently holds.
			UnsubscribeDataSourceEvents();
			this.List = dataSource;
			SubscribeDataSourceEvents();
		}
		protected virtual void RaiseCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if (this.onCollectionChanged != null)
				this.onCollectionChanged(this, e);
		}
		void SubscribeDataSourceEvents() {
			if (this.List is INotifyCollectionChanged list)
				list.CollectionChanged += OnDataSourceCollectionChanged;
			// A source that implements both interfaces is subscribed through both paths, so one
			// change can raise CollectionChanged twice.
			if (this.List is IBindingList bindingList)
				bindingList.ListChanged += OnDataSourceCollectionChanged;
		}
		void UnsubscribeDataSourceEvents() {
			if (this.List is INotifyCollectionChanged list)
				list.CollectionChanged -= OnDataSourceCollectionChanged;
			if (this.List is IBindingList bindingList)
				bindingList.ListChanged -= OnDataSourceCollectionChanged;
		}
		void OnDataSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			RaiseCollectionChanged(e);
		}
		void OnDataSourceCollectionChanged(object? sender, ListChangedEventArgs e) {
			// The conversion reads items back from the list, so it needs the sender itself. A
			// sender that is not an IBindingList is ignored.
			if (sender is not IBindingList bindingList) return;
			RaiseCollectionChanged(EventArgsConverter.Convert(e, bindingList));
		}
	}
}
