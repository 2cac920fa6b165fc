/*
 * Picks a cell template by the item's runtime type. BigItem is tested before MediumItem because it
 * derives from it, and anything else, including null, gets SmallTemplate.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features
{
	public class ItemTemplateSelector : DataTemplateSelector
	{
		public DataTemplate SmallTemplate { get; set; }
		public DataTemplate MediumTemplate { get; set; }
		public DataTemplate BigTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			if (item is BigItem)
				return BigTemplate;
			
			if (item is MediumItem)
				return MediumTemplate;
			
			return SmallTemplate;
		}
	}
}
