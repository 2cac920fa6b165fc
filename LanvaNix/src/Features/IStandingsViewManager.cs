namespace LanvaNix.Features;

/// <summary>What the standings view model asks of its page (StandingsPage).</summary>
public interface IStandingsViewManager
{
    void AddStandingColumn(string columnFieldName);

    void UpdateTopAdsSections(bool showAdsSection);

    void UpdateBottomAdsSection(bool showAdsSection);
}
