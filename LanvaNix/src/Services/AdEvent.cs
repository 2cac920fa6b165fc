/*
 * Describes one launch ad as string properties: an image, hex colour strings for the button, its
 * label and the progress bar, the button text, a creative ID, and impression and click tracker
 * values.
 */
using Newtonsoft.Json.Linq;
using System.Text.Json.Serialization;

namespace LanvaNix.Services
{
    public class AdEvent : IAdEvent
    {
        /// <summary>
        /// These camelCase keys bind only under System.Text.Json, which GetAdEvent uses;
        /// Newtonsoft.Json does not read this attribute.
        /// </summary>
        [JsonPropertyName("image")]
        public string Image { get; set; }

        [JsonPropertyName("buttonPrimaryColorHex")]
        public string ButtonPrimaryColorHex { get; set; }

        [JsonPropertyName("buttonLabelColorHex")]
        public string ButtonLabelColorHex { get; set; }

        [JsonPropertyName("progressBarColorHex")]
        public string ProgressBarColorHex { get; set; }

        [JsonPropertyName("buttonText")]
        public string ButtonText { get; set; }

        [JsonPropertyName("creativeID")]
        public string CreativeID { get; set; }

        [JsonPropertyName("impressionTracker")]
        public string ImpressionTracker { get; set; }

        [JsonPropertyName("clickTracker")]
        public string ClickTracker { get; set; }



    }
}
