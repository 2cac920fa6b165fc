// Stand-in for Microsoft.Maui.LifecycleEvents.IiOSLifecycleBuilder (MAUI iOS).
namespace Microsoft.Maui.LifecycleEvents;

public interface IiOSLifecycleBuilder : ILifecycleBuilder
{
}
