/*
 * Picks the row template for each item in the team home list by the item's runtime type, using
 * templates assigned through the properties, and leaves any other item to the base selector.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features.ViewModels;

namespace LanvaNix.Features.Team
{
    public class HomeItemTemplateSelector : AdsDataTemplateSelector
    {
        public DataTemplate TeamTemplate { get; set; }
        public DataTemplate FanTeamTemplate { get; set; }
        public DataTemplate HeaderTeamTemplate { get; set; }
        public DataTemplate LoadMoreTemplate { get; set; }
        public DataTemplate SponsorAdTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
			// A null item gets a new, empty BoxView template instead of a null template.
			if(item == null)
				return new DataTemplate(() => new BoxView());
	        
            // The type patterns are checked from top to bottom, so an item that matches several of
            // them gets the earliest template.
            return item switch
            {
                TeamHomeHeaderItem => HeaderTeamTemplate,
                TeamHomeOnlyFanItem => FanTeamTemplate,
                TeamHomeItem => TeamTemplate,
                LoadMoreViewItem => LoadMoreTemplate,
                SponsorAdViewItem => SponsorAdTemplate,
                _ => base.OnSelectTemplate(item, container)
            };
        }
    }
}
