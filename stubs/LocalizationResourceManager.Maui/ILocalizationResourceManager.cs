// Stand-in for LocalizationResourceManager.Maui.ILocalizationResourceManager (LocalizationResourceManager.Maui).
using System.Globalization;

namespace LocalizationResourceManager.Maui;

/// <summary>The app's localized strings for the current culture.</summary>
public interface ILocalizationResourceManager
{
    /// <summary>The string named <paramref name="text"/> in the current culture.</summary>
    string this[string text] { get; }

    string GetValue(string text);

    /// <summary>The culture strings are read in; setting it refreshes every bound translation.</summary>
    CultureInfo CurrentCulture { get; set; }
}
