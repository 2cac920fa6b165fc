/*
 * Selectable list item with display text and a lookup key.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class GenericCollectionViewItem : ViewItem<string>
{
    public string DisplayName { get; set; }
    public string Key { get; set; }

    /// <summary>
    /// The toolkit generates an IsSelected property that raises change notifications; DisplayName
    /// and Key raise none.
    /// </summary>
    [ObservableProperty]
    private bool isSelected;
}
