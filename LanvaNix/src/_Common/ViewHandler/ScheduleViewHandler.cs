/*
 * Connects the cross-platform schedule view to an iOS native view loaded from a nib. The handler
 * creates and initializes the native view. Its property mapper, built on the standard view mapper,
 * copies the page view manager onto the native view when that property is mapped. Commands use the
 * standard view command mapper.
 */
using Microsoft.Maui.Handlers;
using LanvaNix.Common.Components;
using LanvaNix.Platforms.iOS;
using LanvaNix.Platforms.iOS.Schedules.Calendar;
using UIKit;

namespace LanvaNix._Common.ViewHandler
{
    public class ScheduleViewHandler : ViewHandler<INativeScheduleView, ScheduleView>
    {
        public ScheduleViewHandler() : base(PropertyMapper, CommandMapper)
        {
        }

        protected override ScheduleView CreatePlatformView()
        {
            var nativeScheduleView = UIUtil.LoadViewFromNib<ScheduleView>(nameof(ScheduleView));
            nativeScheduleView.Initialize(270);

            return nativeScheduleView;
        }

        private static void MapPageManager(ScheduleViewHandler handler, INativeScheduleView view)
        {
            handler.PlatformView.PageViewManager = view.PageViewManager;
        }

        /// <summary>
        /// Building on ViewMapper keeps the base view property mappings; the entry is keyed by the
        /// property name, so a change raised under that name runs MapPageManager again.
        /// </summary>
        public static IPropertyMapper<INativeScheduleView, ScheduleViewHandler> PropertyMapper = new PropertyMapper<INativeScheduleView, ScheduleViewHandler>(Microsoft.Maui.Handlers.ViewHandler.ViewMapper)
        {
            [nameof(INativeScheduleView.PageViewManager)] = MapPageManager
        };

        public static CommandMapper<INativeScheduleView, ScheduleViewHandler> CommandMapper = new(ViewCommandMapper);
    }
}
