// Stand-in for LocalizationResourceManager.Maui.LocalizationResourceManager (LocalizationResourceManager.Maui):
// looks strings up in the registered resource sets for the current culture, and tells bindings to re-read
// them when the culture changes.
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using Microsoft.Maui.Storage;

namespace LocalizationResourceManager.Maui;

public class LocalizationResourceManager : ILocalizationResourceManager, ILocalizationSettings, INotifyPropertyChanged
{
    const string CulturePreferenceKey = "LocalizationResourceManager.Maui.CurrentCulture";

    static readonly Lazy<LocalizationResourceManager> instance = new(() => new LocalizationResourceManager());

    public static LocalizationResourceManager Instance => instance.Value;

    readonly List<ResourceManager> resources = new();
    readonly List<WeakReference<LocalizedString>> localizedStrings = new();
    CultureInfo currentCulture = CultureInfo.CurrentUICulture;
    bool restoreLatestCulture;

    LocalizationResourceManager()
    {
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string this[string text] => GetValue(text);

    /// <summary>The string named <paramref name="text"/>; a name no resource set holds comes back as is.</summary>
    public string GetValue(string text)
    {
        ArgumentNullException.ThrowIfNull(text);
        lock (resources)
        {
            foreach (var resource in resources)
            {
                var value = resource.GetString(text, currentCulture);
                if (value is not null)
                    return value;
            }
        }
        return text;
    }

    public CultureInfo CurrentCulture
    {
        get => currentCulture;
        set
        {
            ArgumentNullException.ThrowIfNull(value);
            currentCulture = value;
            CultureInfo.CurrentCulture = value;
            CultureInfo.CurrentUICulture = value;
            CultureInfo.DefaultThreadCurrentCulture = value;
            CultureInfo.DefaultThreadCurrentUICulture = value;
            if (restoreLatestCulture)
                Preferences.Default.Set(CulturePreferenceKey, value.Name);
            // A null name tells bindings that every indexed value changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
            foreach (var localized in LiveLocalizedStrings())
                localized.OnCultureChanged();
        }
    }

    internal void Track(LocalizedString localized)
    {
        lock (localizedStrings)
        {
            if (localizedStrings.Count % 256 == 255)
                localizedStrings.RemoveAll(w => !w.TryGetTarget(out _));
            localizedStrings.Add(new WeakReference<LocalizedString>(localized));
        }
    }

    List<LocalizedString> LiveLocalizedStrings()
    {
        lock (localizedStrings)
            return localizedStrings.Select(w => w.TryGetTarget(out var s) ? s : null).OfType<LocalizedString>().ToList();
    }

    public void AddResource(ResourceManager resource)
    {
        ArgumentNullException.ThrowIfNull(resource);
        lock (resources)
        {
            if (!resources.Contains(resource))
                resources.Add(resource);
        }
    }

    public void InitialCulture(CultureInfo culture) => CurrentCulture = culture;

    public void RestoreLatestCulture(bool restore)
    {
        restoreLatestCulture = restore;
        if (!restore)
            return;
        var name = Preferences.Default.Get(CulturePreferenceKey, (string?)null);
        if (!string.IsNullOrEmpty(name))
            CurrentCulture = new CultureInfo(name);
    }
}
