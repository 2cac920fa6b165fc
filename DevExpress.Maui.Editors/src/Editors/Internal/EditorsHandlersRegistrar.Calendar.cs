/*
 * Registers DXCalendarHandler as the platform handler for DXCalendar views.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterCalendarHandlers() {
            DevExpressHandlers.TryAddHandler<DXCalendar, DXCalendarHandler>();
        }
    }
}
