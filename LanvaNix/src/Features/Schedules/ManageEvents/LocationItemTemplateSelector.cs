/*
 * Chooses the row template for the location list: venue rows and Google place prediction rows
 * share LocationTemplate, and header rows get HeaderTemplate.
 */
using System.IO;
using LanvaNix.Features.Schedules.ManageEvents;
using LanvaNix._Common.Cells.Models;
using DevExpress.Maui.CollectionView;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace LanvaNix.Features.Schedules.ManageEvents
{
    public class LocationItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LocationTemplate { get; set; }
        public DataTemplate HeaderTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is SELocationsViewItem || item is GooglePredictionViewItem)
            {
                return LocationTemplate;
            }
            if (item is LocationHeaderViewItem)
            {
                return HeaderTemplate;
            }
            // Any other item type throws instead of getting a default template, so each new row
            // type needs its own branch here.
            throw new InvalidDataException($"Template not found for: {item.GetType()}");
        }
    }
}
