/*
 * Cell model for a pending invitation with an avatar, email address, resend command, sub text and
 * a resend flag.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix._Common.Cells;

public class UserInvitationPendingModel : BaseCellModel
{
    public UserInvitationPendingModel()
    {
        // The email starts as the BlankDataFiller resource string so it has text before a real
        // address is set; the sub text defaults to GuardianInvitationPending and the resend action
        // is shown.
        EmailAddress = Resources.Strings.AppRes.BlankDataFiller;
    }
    public virtual _Common.Components.Avatar Avatar { get; set; }

    public virtual string EmailAddress { get; set; }

    public virtual Command ResendInviteCommand { get; set; }

    public virtual string SubText { get; set; } = Resources.Strings.AppRes.GuardianInvitationPending;

    public virtual bool ShowResendAction { get; set; } = true;
}
