// Stand-in for CommunityToolkit.Maui.Core.StatusBarStyle (CommunityToolkit.Maui).
namespace CommunityToolkit.Maui.Core;

/// <summary>Colour of the status bar's text and icons.</summary>
public enum StatusBarStyle
{
    Default,
    LightContent,
    DarkContent
}
