/*
 * Registers DataFormViewHandler for DataFormView; the two usings bring both types in from the data
 * form namespaces.
 */
using DevExpress.Maui.DataForm;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterDataFormHandlers() {
            DevExpressHandlers.TryAddHandler<DataFormView, DataFormViewHandler>();
        }
    }
}
