/*
 * Builds navigation parameters for the media viewer under the key "MediaViewItem", which matches
 * its QueryProperty, and returns null instead of an empty dictionary.
 */
using System.Collections.Generic;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features;

public static class ViewMediaQueryProperty
{
    public static Dictionary<string, object> Create(MediaViewItem mediaViewItem = null)
    {
        Dictionary<string, object> parameters = [];

        if (mediaViewItem is not null)
            parameters.Add("MediaViewItem", mediaViewItem);
       
        return parameters.Count > 0 ? parameters : null;
    }
}
