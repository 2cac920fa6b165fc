/*
 * Shows a place prediction as a location row. The title is the main text and the address is the
 * secondary text, and both are null when the structured formatting is missing.
 */
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Schedules.ManageEvents;

public class GooglePredictionViewItem : LocationViewItem<GooglePlacePrediction>
{
    public override string Title => Value.StructuredFormatting?.MainText;

    public override string Address => Value.StructuredFormatting?.SecondaryText;

}
