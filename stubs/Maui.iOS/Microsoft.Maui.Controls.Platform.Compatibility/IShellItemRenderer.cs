// Stand-in for Microsoft.Maui.Controls.Platform.Compatibility.IShellItemRenderer (MAUI iOS): the renderer of one shell item.
namespace Microsoft.Maui.Controls.Platform.Compatibility;

public interface IShellItemRenderer : IDisposable
{
    ShellItem ShellItem { get; set; }
}
