/*
 * Declares the internal handler type for tab item collection change notifications.
 */
namespace DevExpress.Maui.Controls.Internal;

internal delegate void NotifyTabItemCollectionChangedEventHandler(object? sender, NotifyTabItemCollectionChangedEventArgs e);
