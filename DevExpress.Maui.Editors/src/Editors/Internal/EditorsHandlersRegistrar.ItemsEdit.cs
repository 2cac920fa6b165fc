/*
 * Registers ComboBoxEditHandler for ComboBoxEdit and TokenEditHandler for TokenEdit, the two
 * editors of the items-edit group.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterItemsEditHandlers() {
            DevExpressHandlers.TryAddHandler<ComboBoxEdit, ComboBoxEditHandler>();
            DevExpressHandlers.TryAddHandler<TokenEdit, TokenEditHandler>();
        }
    }
}
