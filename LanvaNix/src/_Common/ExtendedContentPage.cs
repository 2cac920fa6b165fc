using LanvaNix.Library.Maui;
using LanvaNix.Services;

namespace LanvaNix._Common;

public class ExtendedContentPage : ContentPage
{
    /// <summary>
    /// Resolved from the service locator when the field is initialized, before any constructor body
    /// runs.
    /// </summary>
    protected readonly IBottomSheetsService BottomSheetsService = Locator.GetService<IBottomSheetsService>();

    public ExtendedContentPage() : base()
    {
    }

    /// <summary>
    /// The push animation the page asks of Shell; read by the platform's shell renderer.
    /// </summary>
    public ShellTransitionType ShellTransition { get; set; }
}
