/*
 * Describes a list entry with a display name and key; the toolkit generates an observable
 * IsSelected property from the isSelected field.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using LanvaNix._Common.Cells.Models;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix.Features
{
    public partial class CollectionViewItem : ViewItem<string>
    {
        public string DisplayName { get; set; }
        public string Key { get; set; }
        [ObservableProperty]
        private bool isSelected;
    }
}
