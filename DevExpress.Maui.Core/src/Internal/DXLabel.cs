/*
 * A Label subclass whose static constructor registers DXLabelHandler for it; its nullable
 * per-instance EnableStandardLayout falls back to the static GlobalEnableStandardLayout when
 * unset.
 */
using Microsoft.Maui.Controls;
using System.ComponentModel;

namespace DevExpress.Maui.Core.Internal {
    public class DXLabel : Label {
        static DXLabel() {
            DevExpressHandlers.TryAddHandler<DXLabel, DXLabelHandler>();
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static bool GlobalEnableStandardLayout { get; set; } = false;
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool? EnableStandardLayout { get; set; }
        internal bool ActualEnableStandardLayout => EnableStandardLayout ?? GlobalEnableStandardLayout;
    }
}
