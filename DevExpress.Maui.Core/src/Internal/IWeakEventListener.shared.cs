/*
 * Callback for listeners that receive events through a weak-event manager, which identifies itself
 * by its type.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
    public interface IWeakEventListener {
        bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e);
    }
}
