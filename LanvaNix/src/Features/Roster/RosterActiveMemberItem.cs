/*
 * The roster row for an active member, tied to a persona id.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class RosterActiveMemberItem : PersonaAvatarPrimarySecondaryStackedActionCellModel
    {
        public string PersonaId { get; set; }
    }
}
