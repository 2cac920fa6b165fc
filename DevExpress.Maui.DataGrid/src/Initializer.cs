/*
 * Single static entry point that calls Init on the edit form, grid view, swipe item, column
 * classes and column summary class, in the fixed order listed.
 */
using DevExpress.Maui.DataGrid;

namespace DevExpress.Maui.DataGrid {
    public class Initializer {
        public static void Init() {
            EditFormView.Init();
            DataGridView.Init();
            GridSwipeItem.Init();
            AutoCompleteColumn.Init();
            CheckBoxColumn.Init();
            ComboBoxColumn.Init();
            DateColumn.Init();
            NumberColumn.Init();
            TemplateColumn.Init();
            TextColumn.Init();
            MultilineTextColumn.Init();
            TimeColumn.Init();
            GridColumnSummary.Init();
        }
    }
}
