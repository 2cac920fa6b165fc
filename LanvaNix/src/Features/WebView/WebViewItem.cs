/*
 * Plain data holder pairing a display title with a URL string.
 */
namespace LanvaNix.Features.WebView;

public class WebViewItem
{
	public string Title { get; set; }

	public string Url { get; set; }
}
