/*
 * Holds the data for one card on the add-team screen: an image, a title, a description and a
 * button whose command the view model supplies.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features
{
    public class AddTeamCardViewItem : BaseAddTeamItem
    {
        public string ImageSource { get; set; }

        public string CardTitle { get; set; }

        public string CardDescription { get; set; }

        public string ButtonText { get; set; }

        public Command ButtonCommand { get; set; }
    }
}
