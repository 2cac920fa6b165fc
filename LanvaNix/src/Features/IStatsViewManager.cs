namespace LanvaNix.Features;

/// <summary>What the stats view model asks of its page (StatsPage).</summary>
public interface IStatsViewManager
{
    void HideTopAd();

    void HideBottomAd();
}
