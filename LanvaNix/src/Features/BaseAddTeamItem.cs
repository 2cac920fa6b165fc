/*
 * Serves as the shared base type, so one collection can hold both card and help items.
 */
namespace LanvaNix.Features
{
    public class BaseAddTeamItem
    {
    }
}
