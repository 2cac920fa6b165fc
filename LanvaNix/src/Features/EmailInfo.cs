/*
 * A required email address plus an observable flag for whether it still needs verification.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public partial class EmailInfo : ViewItem
{
    public required string Email { get; set; }
    [ObservableProperty] private bool doesEmailNeedVerification;
}
