/*
 * Picks the ad cell template for list items: an AdViewItem gets AdsTemplate, and any other item
 * type throws InvalidDataException naming that type.
 */
using LanvaNix._Common.Cells.Models;
using System.IO;

namespace LanvaNix._Common;

public class AdsDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate AdsTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        var template = item switch
        {
            AdViewItem => AdsTemplate,
            _ => throw new InvalidDataException($"Template not found for: {item.GetType()}")
        };

        return template;
    }
}
