// Stand-in for Microsoft.Maui.Platform.KeyboardAutoManagerScroll (MAUI iOS): the automatic scrolling of a focused field above the keyboard, which an app can switch off.
namespace Microsoft.Maui.Platform;

public static class KeyboardAutoManagerScroll
{
    /// <summary>Whether MAUI scrolls focused fields above the keyboard (on until Disconnect).</summary>
    public static bool IsConnected { get; private set; } = true;

    public static void Connect() => IsConnected = true;

    public static void Disconnect() => IsConnected = false;
}
