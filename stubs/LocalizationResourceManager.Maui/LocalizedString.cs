// Stand-in for LocalizationResourceManager.Maui.LocalizedString (LocalizationResourceManager.Maui): a string
// worked out again whenever the culture changes.
using System.ComponentModel;

namespace LocalizationResourceManager.Maui;

public class LocalizedString : INotifyPropertyChanged
{
    readonly Func<string> generator;

    public LocalizedString(Func<string> generator)
    {
        this.generator = generator ?? throw new ArgumentNullException(nameof(generator));
        // Held weakly by the manager, so a string nobody uses any more can go.
        LocalizationResourceManager.Instance.Track(this);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public string Localized => generator();

    internal void OnCultureChanged() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Localized)));
}
