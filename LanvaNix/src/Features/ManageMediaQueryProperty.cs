/*
 * Builds the navigation query dictionary for the media editing page, keyed by the view model's
 * MediaViewItem property name so QueryProperty binding can fill it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Features.Media;
using LanvaNix.Services;
using LanvaNix.Services.Settings;

namespace LanvaNix.Features;

public static class ManageMediaQueryProperty
{
    public static Dictionary<string, object>? Create(
        MediaViewItem? mediaViewItem        = default)
    {
        var dict = new Dictionary<string, object>();

        // A null item is left out, so the dictionary never holds a null value.
        if (mediaViewItem != null)
        {
            dict.Add(nameof(ManageMediaViewModel.MediaViewItem), mediaViewItem);
        }

        // Return null/empty, not a dict with null/empty values
        if (dict.Count <= 0)
        {
            return null;
        }

        return dict;
    }
}
