// Stand-in for Microsoft.Maui.Controls.Platform.Compatibility.IShellContext (MAUI iOS): what a shell renderer gives the renderers of its parts.
namespace Microsoft.Maui.Controls.Platform.Compatibility;

public interface IShellContext
{
    Shell Shell { get; }
}
