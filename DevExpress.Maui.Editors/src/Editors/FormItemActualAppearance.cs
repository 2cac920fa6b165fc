/*
 * Effective appearance for FormItem. It keeps all picker-related defaults and lets
 * FormItem.InlineContentTextColorProperty set the inline content text color, falling back to the
 * theme Outline color.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Editors {
    public class FormItemActualAppearance : FormPickerItemBaseActualAppearance {
        internal FormItemActualAppearance(IAppearanceOwner owner) : base(owner) { }

        public override Microsoft.Maui.Graphics.Color InlineContentTextColor { get { return GetValue(FormItem.InlineContentTextColorProperty, ThemeManager.Theme.Scheme.Outline); } }
    }
}
