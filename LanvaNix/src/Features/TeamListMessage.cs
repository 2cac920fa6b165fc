/*
 * Defines messenger payloads that wrap a team or a string in ValueChangedMessage, plus a helper
 * that builds a one-entry dictionary carrying a refresh flag.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

using System.Collections.Generic;

namespace LanvaNix.Features;

public class TeamListAddItemMessage(Services.Model.TSTeam value) : ValueChangedMessage<Services.Model.TSTeam>(value) { }

public class TeamListUpdateItemMessage(Services.Model.TSTeam value) : ValueChangedMessage<Services.Model.TSTeam>(value) { }

public class UserAvatarUpdateItemMessage(string value) : ValueChangedMessage<string>(value) { }

public static class TeamListQueryProperty
{
    /// <summary>
    /// Create(true) yields a dictionary whose only entry is "NeedToRefresh" mapped to a boxed true.
    /// </summary>
    public static Dictionary<string, object> Create(bool needToRefresh) =>
        new Dictionary<string, object> {
            { "NeedToRefresh", needToRefresh}
        };
}
