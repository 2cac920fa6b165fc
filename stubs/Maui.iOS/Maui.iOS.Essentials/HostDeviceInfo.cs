// Stand-in for MAUI Essentials' iOS DeviceInfo: a virtual iPhone on this machine.
using Microsoft.Maui.Devices;

namespace Maui.iOS.Essentials;

public sealed class HostDeviceInfo : IDeviceInfo
{
    public string Model => "iPhone";
    public string Manufacturer => "Apple";
    public string Name => Environment.MachineName;
    public string VersionString => "18.0";
    public Version Version => new(18, 0);
    public DevicePlatform Platform => DevicePlatform.iOS;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}
