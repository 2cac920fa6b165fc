/*
 * Defines three messenger message types for roster changes: update and delete messages carry the
 * affected RosterPersona, and a force-update message carries a bool.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using LanvaNix.Services.Models;

namespace LanvaNix.Features.Roster;

public class TeamRosterUpdateItemMessage : ValueChangedMessage<RosterPersona>
{
    public TeamRosterUpdateItemMessage(RosterPersona value) : base(value)
    {
    }
}

public class TeamRosterDeleteItemMessage : ValueChangedMessage<RosterPersona>
{
    public TeamRosterDeleteItemMessage(RosterPersona value) : base(value)
    {
    }
}

public class TeamRosterForceUpdateMessage : ValueChangedMessage<bool>
{
    public TeamRosterForceUpdateMessage(bool value) : base(value)
    {
    }
}
