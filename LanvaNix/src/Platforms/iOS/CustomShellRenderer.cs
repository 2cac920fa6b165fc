/*
 * Shell renderer that supplies a CustomShellItemRenderer for each shell item, passing itself as
 * owner and setting the item.
 */
using Microsoft.Maui.Controls.Handlers.Compatibility;
using Microsoft.Maui.Controls.Platform.Compatibility;

namespace LanvaNix.Platforms.iOS;

public class CustomShellRenderer : ShellRenderer
{
    protected override IShellItemRenderer CreateShellItemRenderer(Microsoft.Maui.Controls.ShellItem item)
    {
        return new CustomShellItemRenderer(this)
        {
            ShellItem = item
        };
    }
}
