/*
 * Registers ImageEditHandler as the platform handler for ImageEdit views.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterImageEditHandlers() {
            DevExpressHandlers.TryAddHandler<ImageEdit, ImageEditHandler>();
        }
    }
}
