// Stand-in for LocalizationResourceManager.Maui.ILocalizationSettings (LocalizationResourceManager.Maui).
using System.Globalization;
using System.Resources;

namespace LocalizationResourceManager.Maui;

/// <summary>What UseLocalizationResourceManager is configured with.</summary>
public interface ILocalizationSettings
{
    /// <summary>Adds a resource set (such as the app's AppRes.ResourceManager); earlier ones are searched first.</summary>
    void AddResource(ResourceManager resource);

    /// <summary>The culture to start in.</summary>
    void InitialCulture(CultureInfo culture);

    /// <summary>Keeps the last culture chosen in Preferences and starts in it next time.</summary>
    void RestoreLatestCulture(bool restore);
}
