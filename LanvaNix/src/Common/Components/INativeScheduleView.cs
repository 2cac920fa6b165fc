using LanvaNix.Features;

namespace LanvaNix.Common.Components;

/// <summary>
/// The cross-platform side of the native schedule (calendar) view: its handler passes the page
/// view manager on to the native view.
/// </summary>
public interface INativeScheduleView : IView
{
    IPageViewManager PageViewManager { get; set; }
}
