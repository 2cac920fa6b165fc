using System.Linq;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// The application's root page: the page of its first window, or MainPage before a window
    /// exists.
    /// </summary>
    public static class ApplicationHelper {
        public static Page MainPage {
            get {
                var app = Application.Current;
                if(app == null)
                    return null;
                return app.Windows.FirstOrDefault()?.Page ?? app.MainPage;
            }
        }
    }
}
