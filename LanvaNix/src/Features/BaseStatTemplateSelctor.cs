/*
 * Picks the cell template for each item of the stats list from the item's runtime type, using
 * template properties that are assigned from outside; items of no listed type are left to the base
 * selector.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public class BaseStatTemplateSelctor : BaseDataTemplateSelector
{
    public DataTemplate TeamStatHeaderTemplate { get; set; }
    public DataTemplate TeamStatTemplate { get; set; }
    public DataTemplate PlayerStatsHeaderTemplate { get; set; }
    public DataTemplate PlayerStatsModuleCellTemplate { get; set; }
    public DataTemplate PlayerStatTemplate { get; set; }
    public DataTemplate PlayerNameTemplate { get; set; }
    public DataTemplate AdsTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Type patterns are tried top to bottom, so each subtype sits above its base, as with
        // TeamStatsHeaderModel before TeamStatsModel; C# rejects a case that an earlier case
        // already covers, and a null item falls through to the discard.
        return item switch
        {
            TeamStatsHeaderModel => TeamStatHeaderTemplate,
            TeamStatsModel => TeamStatTemplate,
            PlayerStatModel => PlayerStatTemplate,
            PlayerNameModel => PlayerNameTemplate,
            PlayerStatsHeaderModel => PlayerStatsHeaderTemplate,
            PlayerStatsModuleCellModel => PlayerStatsModuleCellTemplate,
            BaseAdViewItem => AdsTemplate,

            _ => base.OnSelectTemplate(item, container),
        };
    }
}
