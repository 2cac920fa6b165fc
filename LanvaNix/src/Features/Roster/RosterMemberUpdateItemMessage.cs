/*
 * Messenger message built on ValueChangedMessage, whose Value holds one RosterPersona.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features.Roster;

public class RosterMemberUpdateItemMessage(RosterPersona value) : ValueChangedMessage<RosterPersona>(value)
{
}
