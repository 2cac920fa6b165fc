/*
 * An empty cell type whose only role is to select the staff-permission template.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class TeamStaffPermissionViewItem : BaseCellModel
    {
    }
}
