/*
 * Kinds of chat attachment: a photo or a GIF.
 */
namespace LanvaNix.Services.Chat;

public enum AttachmentType
{
    Photo,
    Gif
}
