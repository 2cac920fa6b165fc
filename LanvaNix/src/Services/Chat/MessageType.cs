using System.Runtime.Serialization;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A stored message's origin (its "messageType").
/// </summary>
public enum MessageType
{
    [EnumMember(Value = "user")]
    User,
    [EnumMember(Value = "system")]
    System
}
