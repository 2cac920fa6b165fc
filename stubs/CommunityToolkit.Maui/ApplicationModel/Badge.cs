// Stand-in for CommunityToolkit.Maui.ApplicationModel.Badge (CommunityToolkit.Maui): there is no home screen
// here, so the icon's badge number is kept in Count.
namespace CommunityToolkit.Maui.ApplicationModel;

public class Badge : IBadge
{
    public static IBadge Default { get; } = new Badge();

    /// <summary>The badge number last set.</summary>
    public uint Count { get; private set; }

    public void SetCount(uint count) => Count = count;
}
