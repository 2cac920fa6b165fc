/*
 * Text entry cell state with observable value, placeholder, error flag and message, keyboard type
 * and length limit, plus a helper that checks a required entry and writes it back into its list.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace LanvaNix._Common.Cells.Models;

public partial class GenericEntryViewItem : GenericViewItem
{
    public GenericEntryViewItem()
    {
        ShowMessageError = false;
        KeyboardType = Keyboard.Default;
    }

    [ObservableProperty] private string value;

    [ObservableProperty] private string placeholder;

    [ObservableProperty] private bool showMessageError;

    [ObservableProperty] private string messageError;

    [ObservableProperty] private Keyboard keyboardType;

    [ObservableProperty] private int maxLength = -1;
}

public static class GenericEntryViewUtil
{
    public static bool IsRequiredEditFieldValid(ObservableCollection<ViewItem> items, GenericEntryViewItem EV, bool showWarning = false)
    {
        // The non-short-circuit | evaluates both sides, and a true showWarning takes the failure
        // path even when the value is filled.
        if (string.IsNullOrWhiteSpace(EV?.Value) | showWarning)
        {
            EV.ShowMessageError = true;
            // Storing the same instance at its own index makes the ObservableCollection raise a
            // Replace change; if the item is absent, IndexOf gives -1 and the indexer throws.
            items[items.IndexOf(EV)] = EV;
            return false;
        }
        EV.ShowMessageError = false;
        EV.Value = EV.Value;
        items[items.IndexOf(EV)] = EV;
        return true;
    }
}
