/*
 * Avatar model adding nothing to AvatarImageComponentModel; only its type sets it apart.
 */
namespace LanvaNix._Common.Cells.Models;

public class TeamAvatarItemModel : AvatarImageComponentModel
{}
