// Stand-in for MAUI Essentials' iOS AppInfo: name and version of the running program (the assembly of its app delegate).
using System.Reflection;
using Microsoft.Maui.ApplicationModel;

namespace Maui.iOS.Essentials;

public sealed class HostAppInfo : IAppInfo
{
    readonly AssemblyName entry;

    public HostAppInfo(Assembly app) => entry = app.GetName();

    public string PackageName => entry.Name;
    public string Name => entry.Name;
    public string VersionString => Version.ToString(3);
    public Version Version => entry.Version ?? new Version(1, 0, 0);
    public string BuildString => (entry.Version?.Revision ?? 0).ToString();
    public void ShowSettingsUI() { }
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
