namespace LanvaNix.Features;

/// <summary>What the team search view model asks of its page (TeamSearchPage).</summary>
public interface ITeamSearchViewManager
{
    void SetLoadMoreEnabled(bool enable);
}
