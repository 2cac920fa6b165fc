namespace LanvaNix.Features.Roster;

/// <summary>What the roster view model asks of its page (RosterPage).</summary>
public interface IRosterViewManager
{
    void CheckAdsSection(bool show);

    void SetLoadingAdAnimation(bool enable);
}
