/*
 * Declares an empty static class whose static constructor does nothing.
 */
namespace DevExpress.Maui.Editors.Internal {
    public static class CalendarsHelper {
        static CalendarsHelper() {
        }
    }
}
