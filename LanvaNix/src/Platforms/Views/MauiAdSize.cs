namespace LanvaNix.Platforms.Views;

/// <summary>
/// The ad sizes a banner can ask for; Fluid follows the width it is given.
/// </summary>
public enum MauiAdSize
{
    Banner,
    LargeBanner,
    MediumRectangle,
    Fluid
}
