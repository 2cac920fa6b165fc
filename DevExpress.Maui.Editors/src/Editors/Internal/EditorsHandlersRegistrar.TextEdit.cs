/*
 * Registers a handler for each of the text-edit group's four editors: TextEdit, MultilineEdit,
 * PasswordEdit and NumericEdit each get their own handler type.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterTextEditHandlers() {
            DevExpressHandlers.TryAddHandler<TextEdit, TextEditHandler>();
            DevExpressHandlers.TryAddHandler<MultilineEdit, MultilineEditHandler>();
            DevExpressHandlers.TryAddHandler<PasswordEdit, PasswordEditHandler>();
            DevExpressHandlers.TryAddHandler<NumericEdit, NumericEditHandler>();
        }
    }
}
