using System;
using System.IO;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A file sent with a chat message: the stream to upload, or the uploaded file's URLs.
/// </summary>
public class ChatAttachment
{
    public AttachmentType FileType { get; set; }
    public string FileUrl { get; set; }
    public string ThumbnailUrl { get; set; }
    public string PreviewImage { get; set; }
    public string FileExtension { get; set; }
    public Stream Stream { get; set; }
    public DateTime Timestamp { get; set; }
}
