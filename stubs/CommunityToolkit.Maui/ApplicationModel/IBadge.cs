// Stand-in for CommunityToolkit.Maui.ApplicationModel.IBadge (CommunityToolkit.Maui).
namespace CommunityToolkit.Maui.ApplicationModel;

/// <summary>The number shown on the app's icon.</summary>
public interface IBadge
{
    void SetCount(uint count);
}
