namespace LanvaNix.Features;

/// <summary>The way a schedule page or carousel was scrolled.</summary>
public enum ScrollDirection
{
    Forward,
    Backward,
    Up,
    Down
}
