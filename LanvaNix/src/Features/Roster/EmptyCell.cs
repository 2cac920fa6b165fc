/*
 * A roster row type with no data of its own; the roster selector gives it EmptyCellTemplate.
 */
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Roster
{
    public class EmptyCell : BaseCellModel
    {
    }
}
