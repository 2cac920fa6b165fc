/*
 * Binds one TabItem to the native header model and native content view built for it. The
 * constructor subscribes to the item's PropertyChanged. Subclasses react in TabItemPropertyChanged
 * and use the Raise methods to signal content or header changes to the owner. Dispose removes that
 * subscription and drops the item.
 */
using System;
using System.ComponentModel;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Controls.Internal {
	public abstract class TabItemController<TNativeHeaderItemModel, TNativeView> : IDisposable
		where TNativeHeaderItemModel : class
		where TNativeView : class {

		/// <summary>
		/// The native view is held weakly, so CachedNativeView returns null once the view has been
		/// collected, even if it was never cleared.
		/// </summary>
		WeakReference cachedNativeViewRef;
		protected TabItem xfTabItem;
		TNativeHeaderItemModel cachedNativeHeader;
		public TNativeHeaderItemModel CachedNativeHeader {
			get {
				return cachedNativeHeader;
			}
			// ApplySettings runs on every assignment, including the null assigned by ClearCache,
			// so implementations receive null as well as real headers.
			set {
				cachedNativeHeader = value;
				ApplySettings(value);
			}
		}
		public TNativeView CachedNativeView {
			get {
				return cachedNativeViewRef?.Target as TNativeView;
			}
			set {
				// A new WeakReference is allocated on each set, including a set to null.
				cachedNativeViewRef = new WeakReference(value);
			}
		}
		public TabItem TabItem {
			get { return xfTabItem; }
		}
		protected TabItemController(TabItem tabItem) {
			xfTabItem = tabItem;
			xfTabItem.PropertyChanged += TabItemPropertyChanged;
		}
		protected abstract void ApplySettings(TNativeHeaderItemModel cachedNativeView);
		protected abstract void TabItemPropertyChanged(object sender, PropertyChangedEventArgs e);
		internal virtual void ClearCache() {
			CachedNativeHeader = null;
			CachedNativeView = null;
		}
		public event EventHandler ItemContentChanged;
		public event EventHandler ItemHeaderContentChanged;
		protected void RaiseItemContentChanged() {
			ItemContentChanged?.Invoke(this, EventArgs.Empty);
		}
		protected void RaiseItemHeaderContentChanged() {
			ItemHeaderContentChanged?.Invoke(this, EventArgs.Empty);
		}
		public virtual void Dispose() {
			if (xfTabItem != null) {
				xfTabItem.PropertyChanged -= TabItemPropertyChanged;
				xfTabItem = null;
			}
		}
	}
}
