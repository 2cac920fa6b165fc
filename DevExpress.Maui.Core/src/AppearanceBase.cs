using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// A set of user-set appearance values assigned to a control. It becomes a logical child of
    /// the control (so bindings inside it resolve) and reports every change of its properties to
    /// the control it is attached to.
    /// </summary>
    public abstract class AppearanceBase : Element, IAppearanceElement {
        IAppearanceOwner owner;
        protected IAppearanceOwner Owner => owner;
        void IAppearanceElement.Attach(IAppearanceOwner owner) {
            this.owner = owner;
        }
        void IAppearanceElement.Detach() {
            this.owner = null;
        }
        protected virtual void OnChanged() {
            owner?.OnAppearanceChanged(false);
        }
        /// <summary>
        /// The change callback of every appearance property.
        /// </summary>
        protected static void RaiseChanged<TOwner, TValue>(TOwner appearance, TValue oldValue, TValue newValue) where TOwner : AppearanceBase {
            appearance?.OnChanged();
        }
    }
}
