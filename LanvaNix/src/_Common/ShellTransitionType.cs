namespace LanvaNix._Common;

/// <summary>
/// How Shell animates a page in when it is pushed (ExtendedContentPage.ShellTransition).
/// </summary>
public enum ShellTransitionType
{
    Default,
    SlideLeft
}
