/*
 * Internal handler types whose signatures match the standard property-changed and
 * collection-changed events.
 */
namespace DevExpress.Maui.DataForm.Internal {
	internal delegate void ItemPropertyChangedEventHandler(object sender, System.ComponentModel.PropertyChangedEventArgs args);
	internal delegate void ItemsChangedEventHandler(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e);
}
