/*
 * Holds compile-time constants for the XAML namespace URI, its usual prefix, and the CLR namespace
 * string for each component area.
 */
namespace DevExpress.Maui {
    public static class XmlnsConstants {
        public const string Xmlns = "http://schemas.devexpress.com/maui";
        public const string Prefix = "dx";

        /// <summary>
        /// Private base prefix that every Clrns constant appends a suffix to, so
        /// ClrnsDataGridExport ends in DataGrid.Export. Because these are const, their values are
        /// inlined into referencing assemblies at compile time, so changing one requires rebuilding
        /// those assemblies.
        /// </summary>
        const string ClrnsBase = "DevExpress.Maui.";
        public const string ClrnsCharts = ClrnsBase + "Charts";
        public const string ClrnsCollectionView = ClrnsBase + "CollectionView";
        public const string ClrnsControls = ClrnsBase + "Controls";
        public const string ClrnsCore = ClrnsBase + "Core";
        public const string ClrnsDataGrid = ClrnsBase + "DataGrid";
        public const string ClrnsDataGridExport = ClrnsBase + "DataGrid.Export";
        public const string ClrnsEditors = ClrnsBase + "Editors";
        public const string ClrnsDataForm = ClrnsBase + "DataForm";
        public const string ClrnsGauges = ClrnsBase + "Gauges";
        public const string ClrnsHtmlEditor = ClrnsBase + "HtmlEditor";
        public const string ClrnsPdf = ClrnsBase + "Pdf";
        public const string ClrnsScheduler = ClrnsBase + "Scheduler";
        public const string ClrnsTreeView = ClrnsBase + "TreeView";
    }
}
