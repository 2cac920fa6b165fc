/*
 * BindingUtils builds BindableProperty objects whose property-changed callback goes through
 * OnBindablePropertyChanged first. When the owning object implements IBindingContextParent, the
 * old and new property values are reported to its ChildChanged as child elements. Those elements
 * are then detached from, or attached to, the owner's binding context. Any caller-supplied
 * callback runs after that step. The protected constructor and the virtual Before/After hooks let
 * a subclass change which elements are reported, while Instance creates a BindingUtils on first
 * access.
 */
using System.Linq.Expressions;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;

namespace DevExpress.Maui.Core.Internal {
    public class BindingUtils {
        public static BindingUtils Instance {
            get {
                if(instance == null) {
                    instance = new BindingUtils();
                }
                return instance;
            }
        }
        static BindingUtils instance;
        protected BindingUtils() {
        }
        public void OnBindablePropertyChanged(BindableObject bindable, object oldValue, object newValue) {
            // An owner that does not implement IBindingContextParent skips all child handling,
            // including both hooks.
            IBindingContextParent parent = bindable as IBindingContextParent;
            if(parent != null) {
                // With the default hook, a value that isn't a BindableObject, such as a string,
                // becomes null, so ChildChanged detaches or attaches nothing for it.
                var res = BeforeChildChanged(oldValue, newValue);
                parent.ChildChanged(res.OldElement, res.NewElement);
                // This receives the raw values after the owner has already updated its children.
                AfterChildChanged(oldValue, newValue);
            }
        }
        /// <summary>
        /// A subclass override may substitute other elements for the raw values, for example a
        /// wrapped object.
        /// </summary>
        protected virtual BeforeChildChangedResult BeforeChildChanged(object oldValue, object newValue) {
            return new BeforeChildChangedResult() { NewElement = newValue as BindableObject, OldElement = oldValue as BindableObject };
        }
        protected virtual void AfterChildChanged(object oldValue, object newValue) {
        }
        /// <summary>
        /// A null callback is replaced by OnBindablePropertyChanged alone. Otherwise
        /// OnBindablePropertyChanged runs first, so the caller's callback sees the children already
        /// re-parented.
        /// </summary>
        BindableProperty.BindingPropertyChangedDelegate ModifyPropertyChanged(BindableProperty.BindingPropertyChangedDelegate propertyChanged) {
            if(propertyChanged == null)
                return new BindableProperty.BindingPropertyChangedDelegate(OnBindablePropertyChanged);
            return new BindableProperty.BindingPropertyChangedDelegate((bindable, oldValue, newValue) => { OnBindablePropertyChanged(bindable, oldValue, newValue); propertyChanged(bindable, oldValue, newValue); });
        }

        public BindableProperty CreateBindableProperty<TDeclarer, TProperty>(string property, TProperty defaultValue = default(TProperty), BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null, BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.CoerceValueDelegate coerceValue = null, BindableProperty.BindingPropertyChangingDelegate propertyChanging = null, BindableProperty.CreateDefaultValueDelegate defaultValueCreator = null) {
            propertyChanged = ModifyPropertyChanged(propertyChanged);
            // BindableProperty.Create takes propertyChanging before coerceValue, which is why
            // their order here differs from this method's parameter list.
            return BindableProperty.Create(property, typeof(TProperty), typeof(TDeclarer), defaultValue, defaultBindingMode, validateValue, propertyChanged, propertyChanging, coerceValue, defaultValueCreator);
        }

        public BindablePropertyKey CreateBindablePropertyReadOnly<TDeclarer, TProperty>(string property, TProperty defaultValue = default(TProperty), BindingMode defaultBindingMode = BindingMode.OneWay, BindableProperty.ValidateValueDelegate validateValue = null, BindableProperty.BindingPropertyChangedDelegate propertyChanged = null, BindableProperty.CoerceValueDelegate coerceValue = null) {
            propertyChanged = ModifyPropertyChanged(propertyChanged);
            // The read-only variant passes null for the propertyChanging callback.
            return BindableProperty.CreateReadOnly(property, typeof(TProperty), typeof(TDeclarer), defaultValue, defaultBindingMode, validateValue, propertyChanged, null, coerceValue);
        }
        protected class BeforeChildChangedResult {
            public BindableObject NewElement { get; set; }
            public BindableObject OldElement { get; set; }
        }
    }
}
