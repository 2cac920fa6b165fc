using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
    /// <summary>
    /// Resolves the values a control is drawn with: a property the user set (directly, by a
    /// binding or a style) wins, otherwise the given fallback (a theme or device default) is used.
    /// </summary>
    public abstract class ActualAppearanceBase {
        readonly BindableObject element;
        /// <summary>
        /// The owner is the control (a BindableObject); the controls pass themselves typed as the
        /// control or as its IAppearanceOwner.
        /// </summary>
        protected ActualAppearanceBase(object owner) {
            element = (BindableObject)owner;
        }
        protected virtual BindableObject Element => element;
        protected IAppearanceOwner Owner => element as IAppearanceOwner;
        /// <summary>Whether the light theme is in use (the defaults differ for the dark one).</summary>
        protected bool IsLight => ThemeManager.IsLightTheme;
        protected T GetValue<T>(BindableProperty property, T defaultValue) {
            return GetValue(Element, property, defaultValue);
        }
        protected T GetValue<T>(BindableObject source, BindableProperty property, T defaultValue) {
            if(source == null || !source.IsSet(property))
                return defaultValue;
            var value = source.GetValue(property);
            return value is T typed ? typed : defaultValue;
        }
        /// <summary>
        /// Two layers: the element's own property wins, then the property of its appearance object
        /// (e.g. the grid's CellAppearance), then the fallback.
        /// </summary>
        protected T GetValue<T>(BindableObject source, BindableProperty property, BindableObject appearance, BindableProperty appearanceProperty, T defaultValue) {
            return GetValue(source, property, GetValue(appearance, appearanceProperty, defaultValue));
        }
    }
}
