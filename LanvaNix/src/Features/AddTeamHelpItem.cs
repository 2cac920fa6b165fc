/*
 * Holds the data for the help footer: two lines of text plus a link whose command opens the help
 * page.
 */
using Microsoft.Maui.Controls;

namespace LanvaNix.Features
{
    public class AddTeamHelpItem : BaseAddTeamItem
    {
        public string Line1Text { get; set; }

        public string Line2Text { get; set; }

        public string HyperLinkText { get; set; }

        public Command HyperLinkCommand { get; set; }
    }
}
