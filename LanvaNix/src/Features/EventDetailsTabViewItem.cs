/*
 * A selectable event-details tab carrying its type, label and items; the items and the selection
 * raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class EventDetailsTabViewItem : ViewItem
{
    public EventDetailTabType TabType { get; set; }

    public string TabName { get; set; }

    [ObservableProperty] private List<ViewItem> _tabCollectionViewItems;

    [ObservableProperty] private bool _isSelected;
}
