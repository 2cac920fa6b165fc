using System.Runtime.Serialization;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A stored message's content kind (its "contentType").
/// </summary>
public enum ContentType
{
    [EnumMember(Value = "text")]
    Text,
    [EnumMember(Value = "photo")]
    Photo,
    [EnumMember(Value = "gif")]
    Gif
}
