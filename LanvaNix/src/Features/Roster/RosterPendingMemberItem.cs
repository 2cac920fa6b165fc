/*
 * An active-member row for a pending invite, carrying the email address and commands for editing
 * it or resending the invite.
 */
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class RosterPendingMemberItem : RosterActiveMemberItem
    {
        public virtual string EmailAddress { get; set; }
        public Command OnEditEmailClickCommand { get; set; }
        public Command OnResendInviteClickCommand { get; set; }
    }
}
