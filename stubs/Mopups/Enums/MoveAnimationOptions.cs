// Stand-in for Mopups.Enums.MoveAnimationOptions (Mopups).
namespace Mopups.Enums;

/// <summary>The side a popup slides in from or out to.</summary>
public enum MoveAnimationOptions
{
    Center,
    Left,
    Right,
    Top,
    Bottom
}
