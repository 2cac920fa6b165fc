/*
 * A selectable row for a subvenue. Its title falls back to an empty string, and its command passes
 * the wrapped subvenue to a callback.
 */
using System;
using System.Windows.Input;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules.ManageEvents;

public class SESubvenueViewItem : ViewItem<SubVenue>
{
    private Command selectItemCommand;

    public string Title => Value?.Name ?? string.Empty;

    public Action<SubVenue> ItemSelectedAction { get; set; }

    /// <summary>
    /// The command is created the first time it is read and then reused. It reads
    /// ItemSelectedAction and Value when it runs, so the callback can be assigned after binding,
    /// and nothing happens if no callback is set.
    /// </summary>
    public ICommand SelectItemCommand => selectItemCommand ?? (selectItemCommand = new Command(() =>
    {
        ItemSelectedAction?.Invoke(Value);
    }));
}
