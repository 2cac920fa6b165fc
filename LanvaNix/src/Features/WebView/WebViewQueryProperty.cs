/*
 * Builds the optional navigation parameters that hand a WebViewItem to WebViewViewModel under its
 * "WebViewItem" query key.
 */
using System.Collections.Generic;

namespace LanvaNix.Features.WebView;

public static class WebViewQueryProperty
{
    public static Dictionary<string, object>? Create(WebViewItem? webItem = null)
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        if (webItem != null)
        {
            parameters.Add("WebViewItem", webItem);
        }

        // Returns null instead of an empty dictionary when no item is given.
        return parameters.Count > 0 ? parameters : null;
    }
}
