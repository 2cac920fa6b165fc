/*
 * Check item appearance whose EditorCheckedColor comes from the item's CheckedColorProperty,
 * falling back to the current theme's primary color.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class FormCheckItemActualAppearance : FormItemBaseActualAppearance {
        internal FormCheckItemActualAppearance(IAppearanceOwner owner) : base(owner) { }

        public Color EditorCheckedColor {
            get { return GetValue(FormCheckItem.CheckedColorProperty, ThemeManager.Theme.Scheme.Primary); }
        }
    }
}
