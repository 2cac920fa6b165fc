/*
 * Bindable collection of PredefinedFilter items that the checked list model reads to build its
 * entries.
 */
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Core {
    public sealed class PredefinedFilterCollection : BindableObjectCollection<PredefinedFilter> {
        public PredefinedFilterCollection() : base() { }
    }
}
