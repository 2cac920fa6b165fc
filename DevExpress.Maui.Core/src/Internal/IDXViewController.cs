using System;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// A view that asks its handler to refresh the whole native view.
    /// </summary>
    public interface IDXViewController {
        event EventHandler<DXViewInvalidateEventArgs> InvalidateView;
    }
}
