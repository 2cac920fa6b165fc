using UIKit;
using LanvaNix._Common.Components;

namespace LanvaNix.Platforms.Views;

/// <summary>
/// The native text view with a placeholder, as its handler sees it.
/// </summary>
public interface IPlaceholderTextView
{
    string PlaceholderText { get; set; }

    UIColor PlaceholderTextColor { get; set; }

    void SetVirtualView(ICustomEditor virtualView);

    void Disconnect();
}
