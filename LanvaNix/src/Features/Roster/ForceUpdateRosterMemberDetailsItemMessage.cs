/*
 * Messenger message built on ValueChangedMessage, whose Value holds one bool.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features.Roster;

public class ForceUpdateRosterMemberDetailsItemMessage(bool value) : ValueChangedMessage<bool>(value)
{
}
