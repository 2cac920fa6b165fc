/*
 * Chooses the template for each item in a MAUI list: EventAttendeeItem items get AttendeeTemplate,
 * and any other item type throws instead of being rendered.
 */
using System.IO;
using Microsoft.Maui.Controls;

namespace LanvaNix.Features
{
    public class AttendeItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate AttendeeTemplate { get; set; }
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch (item)
            {
                // This type pattern also matches subclasses of EventAttendeeItem.
                case EventAttendeeItem:
                    return AttendeeTemplate;
                default: throw new InvalidDataException($"Template not found for: {item.GetType()}");
            }
        }
    }
}
