/*
 * Typed CommunityToolkit messenger message that carries one bool, read back through the base Value
 * property.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features.Settings;

public class ReloadSettingsPageMessage : ValueChangedMessage<bool>
{
    public ReloadSettingsPageMessage(bool value) : base(value)
    {
    }
}
