/*
 * Registers one handler for each of the two editors, DateEditHandler for DateEdit and
 * TimeEditHandler for TimeEdit.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterDateTimeEditHandlers() {
            DevExpressHandlers.TryAddHandler<DateEdit, DateEditHandler>();
            DevExpressHandlers.TryAddHandler<TimeEdit, TimeEditHandler>();
        }
    }
}
