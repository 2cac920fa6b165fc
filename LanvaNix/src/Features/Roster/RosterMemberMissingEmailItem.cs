/*
 * An active-member row shown with an error message and a link, and a command that runs when adding
 * an email.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class RosterMemberMissingEmailItem : RosterActiveMemberItem
    {
        public string ErrorMessage { get; set; }
        public string LinkTitle { get; set; }
        public Command OnAddEmailClickCommand { get; set; }
    }
}
