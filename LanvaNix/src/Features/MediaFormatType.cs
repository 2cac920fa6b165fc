namespace LanvaNix.Features;

/// <summary>Whether a gallery media item is a photo or a video (chooses the request type and the player).</summary>
public enum MediaFormatType
{
    Photo,
    Video
}
