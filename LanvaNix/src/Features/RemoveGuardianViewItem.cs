/*
 * Row model for the guardian list: the display name, the listener it represents, and an observable
 * selection flag that taps toggle.
 */
using LanvaNix._Common.Cells.Models;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Services.Model;

namespace LanvaNix.Features;

public partial class RemoveGuardianViewItem : ViewItem
{
    public string UserName { get; set; }

    [ObservableProperty] public bool selected;
    public PersonaListener Guardian { get; set; }
}
