/*
 * A radio-button row for team managers whose message text is read from app resources on each
 * access.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix.Resources.Strings;

namespace LanvaNix.Features.Roster
{
    public class TeamManagerToggleViewItem : GenericRadioButtonViewItem
    {
        public string TeamManagerToggleMessage => AppRes.TeamManagerToggleMessage;
    }
}
