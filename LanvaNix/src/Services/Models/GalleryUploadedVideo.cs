using System.Text.Json.Serialization;

namespace LanvaNix.Services.Models
{
    /// <summary>
    /// A video as the upload answers it: the gallery video wrapped under "uploaded_video".
    /// </summary>
    public class GalleryUploadedVideo : TeamGalleryVideo
    {
        [JsonPropertyName("uploaded_video")]
        public TeamGalleryVideo UploadedVideo { get; set; }
    }
}
