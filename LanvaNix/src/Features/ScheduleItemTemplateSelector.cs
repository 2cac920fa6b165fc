/*
 * Returns AttendeeTemplate for EventAttendeeItem data and throws InvalidDataException for any
 * other item type.
 */
namespace LanvaNix.Features
{
	public class ScheduleItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate AttendeeTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			if (item is EventAttendeeItem) return AttendeeTemplate;
			else throw new InvalidDataException($"Template not found for: {item.GetType()}");
		}
	}
}
