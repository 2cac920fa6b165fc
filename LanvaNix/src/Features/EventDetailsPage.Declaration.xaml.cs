using LanvaNix._Common;

namespace LanvaNix.Features
{
    public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
    {
    }
}
