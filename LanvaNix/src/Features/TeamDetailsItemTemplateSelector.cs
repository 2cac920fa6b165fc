/*
 * Chooses a data template for each list item by its runtime type, using the template properties
 * assigned beforehand and deferring to the base selector for any type not listed.
 */
using LanvaNix._Common;
using LanvaNix._Common.Components;

namespace LanvaNix.Features
{
    public class TeamDetailsItemTemplateSelector : AdsDataTemplateSelector
    {
        public DataTemplate TeamDetailOptionTemplate { get; set; }
        public DataTemplate TeamDetailOption2Template { get; set; }
        public DataTemplate TeamDetailOption3Template { get; set; }
        public DataTemplate FanViewingBannerTemplate { get; set; }
        public DataTemplate EmptyTeamDetailOptionTemplate { get; set; }
        public DataTemplate PrivateTeamTemplate { get; set; }
        public DataTemplate EventCardTemplate { get; set; }
        
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item == null)
            {
                // A null item gets a new placeholder BoxView template instead of reaching the type
                // switch.
                return new DataTemplate(() => new BoxView());
            }

            // Arms match in order, so FanViewingBannerItem, a subclass of TeamDetailOptionItem,
            // must stay above it or banners would get the plain option template.
            return item switch
            {
                FanViewingBannerItem => FanViewingBannerTemplate,
                TeamDetailOptionItem => TeamDetailOptionTemplate,
                Group2TeamDetailOption => TeamDetailOption2Template,
                Group3TeamDetailOption => TeamDetailOption3Template,
                EventCardViewItem => EventCardTemplate,
                EmptyTeamDetailOption => EmptyTeamDetailOptionTemplate,
                PrivateTeamViewItem => PrivateTeamTemplate,
                _ => base.OnSelectTemplate(item, container)
            };
        }
    }
}
