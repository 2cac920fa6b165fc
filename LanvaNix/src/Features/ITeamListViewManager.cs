/*
 * Defines one call that turns a team list's load-more option on or off.
 */
namespace LanvaNix.Features;

public interface ITeamListViewManager
{
    void SetLoadMoreEnabled(bool enable);
}
