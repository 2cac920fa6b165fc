/*
 * Entry row with bindable icon and removable state; the toolkit generates AddDeleteIcon and
 * IsRemovable properties that raise change notifications.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class AddRemoveEntryViewItem : GenericEntryViewItem
{
    [ObservableProperty]
    private string addDeleteIcon;

    [ObservableProperty]
    private bool isRemovable;
}
