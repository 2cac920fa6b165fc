/*
 * Header cell model adding nothing to BaseCellModel; only its type sets it apart.
 */
namespace LanvaNix._Common.Cells.Models;

public class HeaderCellModel : BaseCellModel
{
}
