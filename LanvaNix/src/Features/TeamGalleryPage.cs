namespace LanvaNix.Features;

/// <summary>
/// Adds no behaviour of its own; the team gallery reuses the shared gallery page driven by its own
/// view model.
/// </summary>
public class TeamGalleryPage : GalleryPage
{
    public TeamGalleryPage(TeamGalleryViewModel viewmodel) : base(viewmodel)
    {

    }
}
