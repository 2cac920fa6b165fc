/*
 * Lets a form item layout hand the management of its child views to a list of connectors. The
 * constructor runs EnsureCtor, which builds the connectors, the appearance instance and the
 * default view while layout is disabled, and then enables layout again. After that, handler
 * changes, parent changes and appearance notifications call UpdateAll on every connector.
 * Property-change names and binding-context changes are passed on to each connector.
 */
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class BaseFormItem : Layout, IAppearanceOwner {
        bool isCtorInitialized;
        protected abstract void CreateConnectors(IList<IFormItemConnector> connectors);
        protected abstract void CreateActualAppearanceInstance();
        protected abstract void CreateDefaultView();
        List<IFormItemConnector> Connectors { get; set; }

        protected BaseFormItem() {
            EnsureCtor();
        }
        /// <summary>
        /// The flag makes a second call a no-op, so subclasses can call this early without building
        /// the connectors twice.
        /// </summary>
        protected void EnsureCtor() {
            if(isCtorInitialized)
                return;
            isCtorInitialized = true;
            OnBeforeCtor();
            OnAfterCtor();
            DisableLayout = false;
        }
        protected virtual void OnBeforeCtor() {
            // Layout stays disabled while the connectors and views are created, and EnsureCtor
            // enables it only after OnAfterCtor returns.
            DisableLayout = true;
            Connectors = new List<IFormItemConnector>();
            CreateConnectors(Connectors);
            CreateActualAppearanceInstance();
            CreateDefaultView();
        }


        protected virtual void OnAfterCtor() {
        }
        protected override void OnHandlerChanged() {
            base.OnHandlerChanged();
            UpdateAppearance();
        }
    

        protected override void OnParentSet() {
            base.OnParentSet();
            UpdateAppearance();
        }
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            Connectors.ForEach(x => x.OnBindingContextChanged());
        }
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            // The null-conditional skips notifications that arrive before OnBeforeCtor assigns
            // Connectors.
            Connectors?.ForEach(x => x.UpdateProperty(propertyName));
            
        }

        protected virtual void UpdateAppearance() {
            Connectors.ForEach(x => x.UpdateAll());
        }
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
            UpdateAppearance();
        }
    }
}
