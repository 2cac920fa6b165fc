/*
 * Picks a data template for each add-team list item by its runtime type. Card items get the card
 * template, help items get the help template, and any other item goes to the base selector. The
 * templates are assigned from outside through these properties.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common;

namespace LanvaNix.Features
{
    public class AddTeamItemTemplateSelector : BaseDataTemplateSelector
    {
        public DataTemplate AddTeamCardViewTemplate { get; set; }

        public DataTemplate AddTeamHelpItemTemplate { get; set; }

        public DataTemplate DeleteTeamBtnTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is AddTeamCardViewItem)
            {
                return AddTeamCardViewTemplate;
            }
            else if (item is AddTeamHelpItem)
            {
                return AddTeamHelpItemTemplate;
            }

            // Any other item, including a plain BaseAddTeamItem, is handed to the base class to
            // resolve.
            return base.OnSelectTemplate(item, container);
        }
    }
}
