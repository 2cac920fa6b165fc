// Stand-in for Microsoft.Maui.Controls.Platform.Compatibility.ShellItemRenderer (MAUI iOS): shows one shell item (its tabs); here a view controller with no native tab bar.
using UIKit;

namespace Microsoft.Maui.Controls.Platform.Compatibility;

public class ShellItemRenderer : UIViewController, IShellItemRenderer
{
    public ShellItemRenderer(IShellContext context)
    {
        ShellContext = context;
    }

    protected IShellContext ShellContext { get; }

    public ShellItem ShellItem { get; set; }
}
