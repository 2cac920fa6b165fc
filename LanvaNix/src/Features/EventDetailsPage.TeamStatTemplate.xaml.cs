using LanvaNix._Common;
using LanvaNix.Features.Stats.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    /// <summary>
    /// Shared by all page instances; the factory builds a new cell per row.
    /// </summary>
    private static readonly DataTemplate TeamStatTemplate = new DataTemplate(() => new TeamStatCell());

#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls)
    public EventDetailsPage()
    {
        InitializeComponent();
    }
#endif

}
