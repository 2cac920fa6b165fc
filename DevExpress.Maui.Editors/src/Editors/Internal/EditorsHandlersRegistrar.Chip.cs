/*
 * Registers the chip handlers: one for single chips, a generic group handler closed over
 * ChipGroup, and a separate one for input chip groups.
 */
namespace DevExpress.Maui.Editors.Internal {
    static partial class EditorsHandlersRegistrar {
        static partial void RegisterChipHandlers() {
            DevExpressHandlers.TryAddHandler<Chip, ChipHandler>();
            DevExpressHandlers.TryAddHandler<ChipGroup, ChipGroupHandler<ChipGroup>>();
            DevExpressHandlers.TryAddHandler<InputChipGroup, InputChipGroupHandler>();
        }
    }
}
