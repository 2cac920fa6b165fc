/*
 * Registers CheckEditHandler as the platform handler for CheckEdit views.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterCheckEditHandlers() {
            DevExpressHandlers.TryAddHandler<CheckEdit, CheckEditHandler>();
        }
    }
}
