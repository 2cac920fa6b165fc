/*
 * Re-exposes the base appearance's IsLight value to this assembly through an internal property
 * that hides the inherited member.
 */
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid.Internal {
    public abstract class DataGridViewActualAppearanceBase : ActualAppearanceBase {
        protected DataGridViewActualAppearanceBase(IAppearanceOwner owner) : base(owner) { }
        internal bool IsLight { get { return base.IsLight; } }
    }
}
