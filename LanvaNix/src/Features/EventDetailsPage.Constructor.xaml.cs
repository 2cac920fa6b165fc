using LanvaNix._Common;
using LanvaNix._Common.Cells;

namespace LanvaNix.Features;

public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
#if false // repeat of the constructor in EventDetailsPage.xaml.cs (the one the container calls)
    public EventDetailsPage()
    {
        // Builds the XAML-defined controls; named elements stay null until this runs.
        InitializeComponent();
    }
#endif
}
