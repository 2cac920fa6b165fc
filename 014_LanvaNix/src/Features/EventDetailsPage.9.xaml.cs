using LanvaNix._Common;
using LanvaNix._Common.Cells;
using LanvaNix.Models.Environments;

namespace LanvaNix.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
    public EventDetailsPage()
    {
        // Builds the XAML-defined controls; named elements stay null until this runs.
        InitializeComponent();
    }
}
