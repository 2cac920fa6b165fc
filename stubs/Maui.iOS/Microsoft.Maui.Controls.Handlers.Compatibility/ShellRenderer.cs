// Stand-in for Microsoft.Maui.Controls.Handlers.Compatibility.ShellRenderer (MAUI iOS): the handler of a Shell, which makes a renderer per shell item.
using Microsoft.Maui.Controls.Platform.Compatibility;
using Microsoft.Maui.Handlers;
using UIKit;

namespace Microsoft.Maui.Controls.Handlers.Compatibility;

public class ShellRenderer : ViewHandler<Shell, UIView>, IShellContext
{
    public ShellRenderer() : base(ViewMapper, ViewCommandMapper)
    {
    }

    public Shell Shell => VirtualView;

    protected override UIView CreatePlatformView() => new UIView();

    protected virtual IShellItemRenderer CreateShellItemRenderer(ShellItem item) =>
        new ShellItemRenderer(this) { ShellItem = item };
}
