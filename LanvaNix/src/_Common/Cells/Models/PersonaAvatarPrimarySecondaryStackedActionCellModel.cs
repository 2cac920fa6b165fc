/*
 * Cell model pairing an observable avatar and a persona with observable primary and secondary
 * text.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Services.Model;

namespace LanvaNix._Common.Cells.Models;

public partial class PersonaAvatarPrimarySecondaryStackedActionCellModel : BaseCellModel
{
    [ObservableProperty]
    private Avatar avatar;

    public Persona Persona { get; set; }

    /// <summary>
    /// These generated properties hide the base PrimaryText and SecondaryText, so code typed as
    /// BaseCellModel reads the base values.
    /// </summary>
    [ObservableProperty]
    private string primaryText;

    [ObservableProperty]
    private string secondaryText;
}
