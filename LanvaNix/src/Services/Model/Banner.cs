/*
 * Plain data for a banner: its image type, label and image URLs.
 */
namespace LanvaNix.Services.Model
{
  public class Banner
  {
    public string ImageType { get; set; }
    public string Label { get; set; }
    public ImageUrls ImageUrls { get; set; }
  }
}
