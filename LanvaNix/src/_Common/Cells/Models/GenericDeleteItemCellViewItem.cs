/*
 * Row model whose generated Title and IsVisible properties raise change notifications for binding.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericDeleteItemCellViewItem : ViewItem
{
    [ObservableProperty] private string title;
    
    [ObservableProperty] private bool isVisible;
}
