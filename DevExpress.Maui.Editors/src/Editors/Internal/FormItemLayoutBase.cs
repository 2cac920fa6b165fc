/*
 * Keeps child views in step with registered bindable properties: when a registered property
 * changes, the view it holds replaces the child stored under that property's name. Subclasses
 * register each property once through RegisterViewProperty, since a repeated name makes
 * Dictionary.Add throw.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
    abstract class FormItemLayoutBase : Layout {
        Dictionary<string, View> Views { get; } = new Dictionary<string, View>();
        Dictionary<string, BindableProperty> RegisteredViews { get; } = new Dictionary<string, BindableProperty>();
        protected void RegisterViewProperty(BindableProperty viewProperty) {
            RegisteredViews.Add(viewProperty.PropertyName, viewProperty);
        }
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            BindableProperty viewProperty;
            if(RegisteredViews.TryGetValue(propertyName, out viewProperty)) {
                UpdateView(propertyName, (View)GetValue(viewProperty));
            }
        }
        protected void UpdateView(string name, View view) {
            View oldView;
            // The old view leaves both Children and the map before a new one is added, so each
            // name owns at most one child, and a null value only removes.
            if(Views.TryGetValue(name, out oldView)) {
                Children.Remove(oldView);
                Views.Remove(name);
            }
            if(view != null) {
                Add(view);
                Views.Add(name, view);
            }
        }
        /// <summary>
        /// Removes the views from Children but keeps the name map, so GetView still returns them.
        /// </summary>
        internal void DeconstructView() {
            foreach(var view in Views.Values) {
                Children.Remove(view);
            }
        }
        protected View GetView(string name) {
            View view;
            if(Views.TryGetValue(name, out view)) {
                return view;
            }
            return null;
        }
    }
}
