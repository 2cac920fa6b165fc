/*
 * Messenger message built on ValueChangedMessage, whose Value holds one TeamPermissions.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features.Roster;

public class TeamPermissionsUpdateMessage(TeamPermissions value) : ValueChangedMessage<TeamPermissions>(value)
{
}
