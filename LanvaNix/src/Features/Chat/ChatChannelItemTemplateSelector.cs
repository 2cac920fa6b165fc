/*
 * Picks the row template for the chat list by item type: channel rows get ChatChannelTemplate and
 * sponsor ads get SponsorAdTemplate. Any other item goes to the base selector.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Chat
{
	public class ChatChannelItemTemplateSelector : BaseDataTemplateSelector
	{
		public DataTemplate ChatChannelTemplate { get; set; }
		public DataTemplate SponsorAdTemplate { get; set; }

		protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
		{
			if (item is ChannelViewItem)
			{
				return ChatChannelTemplate;
			}
			else if (item is SponsorAdViewItem)
			{
				return SponsorAdTemplate;
			}
			else
			{
				return base.OnSelectTemplate(item, container);
			}
		}
	}
}
