/*
 * Startup extension that calls Registrar.Register(), then returns the same builder so calls can be
 * chained.
 */
using Microsoft.Maui.Hosting;
using DevExpress.iOS.Grid;
using DevExpress.Maui.DataGrid;

namespace DevExpress.Maui {
    public static class MauiAppBuilderExtensions_DataGrid {
        public static MauiAppBuilder UseDevExpressDataGrid(this MauiAppBuilder builder) {
            Registrar.Register();
            return builder;
        }
    }
}
