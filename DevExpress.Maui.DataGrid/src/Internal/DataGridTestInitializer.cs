/*
 * Holds a process-wide cascade-update default, true until Tests_Init overrides it through the
 * private setter.
 */
namespace DevExpress.Maui.DataGrid.Internal {
    public static class DataGridTestInitializer {
        public static void Tests_Init(bool allowCascadeUpdateDefaultValue) {
            AllowCascadeUpdateDefaultValue = allowCascadeUpdateDefaultValue;
        }
        public static bool AllowCascadeUpdateDefaultValue { get; private set; } = true;
    }
}
