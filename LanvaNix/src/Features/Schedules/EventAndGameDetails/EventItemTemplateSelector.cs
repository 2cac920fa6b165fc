/*
 * Picks the row template for an event or game detail list by the runtime type of each item.
 * Callers assign a template to each property. OnSelectTemplate maps every known view-item or
 * cell-model type to one of them. A null item gets a placeholder, and any type not listed is
 * passed on to the base selector.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Components;
using LanvaNix.Features.Schedules.Cells;

namespace LanvaNix.Features.Schedules.EventAndGameDetails;

public class EventItemTemplateSelector : AdsDataTemplateSelector
{
    public DataTemplate MapEventTemplate { get; set; }

    public DataTemplate HeaderEventTemplate { get; set; }

    public DataTemplate InformationEventTemplate { get; set; }

    public DataTemplate InformationLinkEventTemplate { get; set; }

    public DataTemplate LocationEventTemplate { get; set; }

    public DataTemplate AttendeEventTemplate { get; set; }

    public DataTemplate HeaderCellTemplate { get; set; }

    public DataTemplate GameScoreTemplate { get; set; }

    public DataTemplate PlaysTemplate { get; set; }

    public DataTemplate EventRsvpSummaryTemplate { get; set; }

    public DataTemplate TeamStatHeaderTemplate { get; set; }

    public DataTemplate TeamStatTemplate { get; set; }

    public DataTemplate IntervalScoreBoardTemplate { get; set; }

    public DataTemplate EventVideoStatusChipTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // A null item still needs a template, so it gets one that builds an empty BoxView instead
        // of a real row.
        if (item == null)
        {
            return new DataTemplate(() =>
            {
                BoxView finalView = new();
                return finalView;
            });
        }

        // The switch tests the arms from top to bottom and the first matching type wins, so a
        // subtype must come before any listed base type. If a matched property was never assigned,
        // the result is null.
        DataTemplate dataTemplate = item switch
        {
            MapViewItem => MapEventTemplate,
            EventVideoViewItem => EventVideoStatusChipTemplate,
            GameSummaryScoreViewItem => GameScoreTemplate,
            EventCardViewItem => HeaderEventTemplate,
            EventLocationViewItem => LocationEventTemplate,
            EventAttendeeItem => AttendeEventTemplate,
            InformationCellModel => InformationEventTemplate,
            InformationLinkCellModel => InformationLinkEventTemplate,
            HeaderCellModel => HeaderCellTemplate,
            PlayViewItem => PlaysTemplate,
            EventRsvpSummaryViewItem => EventRsvpSummaryTemplate,
            TeamStatsHeaderModel => TeamStatHeaderTemplate,
            TeamStatsModel => TeamStatTemplate,
            IntervalScoreBoardViewItem => IntervalScoreBoardTemplate,
            _ => base.OnSelectTemplate(item, container)
        };
        return dataTemplate;
    }
}
