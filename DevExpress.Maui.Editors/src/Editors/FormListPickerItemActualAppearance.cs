/*
 * Effective appearance for list picker rows. It matches the picker base except that the inline
 * content text color comes from FormListPickerItem.InlineContentTextColorProperty, falling back to
 * Outline.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Editors {
    public class FormListPickerItemActualAppearance : FormPickerItemBaseActualAppearance {
        internal FormListPickerItemActualAppearance(IAppearanceOwner owner) : base(owner) { }

        public override Microsoft.Maui.Graphics.Color InlineContentTextColor { get { return GetValue(FormListPickerItem.InlineContentTextColorProperty, ThemeManager.Theme.Scheme.Outline); } }
        /// <summary>
        /// Narrows Element to FormListPickerItem. The cast throws InvalidCastException if the owner
        /// is a different element type.
        /// </summary>
        protected override FormListPickerItem Element { get { return (FormListPickerItem)base.Element; } }
    }
}
