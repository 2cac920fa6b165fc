/*
 * View implementing INativeScheduleView, holding only a settable PageViewManager reference.
 */
using LanvaNix.Features;

namespace LanvaNix.Common.Components;

public class NativeScheduleView : View, INativeScheduleView
{
    public NativeScheduleView()
    {
    }

    public IPageViewManager PageViewManager { get; set; }
}
