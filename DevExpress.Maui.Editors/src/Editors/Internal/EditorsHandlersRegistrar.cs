namespace DevExpress.Maui.Editors.Internal {
    /// <summary>
    /// Registers the editors' platform handlers with MAUI once, the first time an editor type is
    /// used (its static constructor calls Init). Each group of editors registers its handlers in its
    /// own part, so one group's handlers do not hold back the others'. MAUI's handler lookup walks
    /// base types, so a chip group registered once serves every chip group kind.
    /// </summary>
    static partial class EditorsHandlersRegistrar {
        static EditorsHandlersRegistrar() {
            RegisterTextEditHandlers();
            RegisterDateTimeEditHandlers();
            RegisterCheckEditHandlers();
            RegisterChipHandlers();
            RegisterItemsEditHandlers();
            RegisterCalendarHandlers();
            RegisterImageEditHandlers();
            RegisterDataFormHandlers();
        }
        internal static void Init() { }
        static partial void RegisterTextEditHandlers();
        static partial void RegisterDateTimeEditHandlers();
        static partial void RegisterCheckEditHandlers();
        static partial void RegisterChipHandlers();
        static partial void RegisterItemsEditHandlers();
        static partial void RegisterCalendarHandlers();
        static partial void RegisterImageEditHandlers();
        static partial void RegisterDataFormHandlers();
    }
}
