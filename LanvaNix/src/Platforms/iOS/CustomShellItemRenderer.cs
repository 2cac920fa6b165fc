using Microsoft.Maui.Controls.Platform.Compatibility;

namespace LanvaNix.Platforms.iOS;

/// <summary>
/// Renders each shell item for CustomShellRenderer; it keeps the base item renderer's behaviour.
/// </summary>
public class CustomShellItemRenderer : ShellItemRenderer
{
    public CustomShellItemRenderer(IShellContext context) : base(context)
    {
    }
}
