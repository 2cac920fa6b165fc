/*
 * Wraps a single bool for sending through the MVVM Toolkit messenger.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace LanvaNix.Features.Account;

public class ForceUpdateAccountViewMessage : ValueChangedMessage<bool>
{
    public ForceUpdateAccountViewMessage(bool value) : base(value) {}
}
