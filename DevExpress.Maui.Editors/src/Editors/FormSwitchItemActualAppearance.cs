/*
 * Effective appearance for switch rows. Unless ThumbColorProperty is set, the thumb color depends
 * on the toggled state: OnPrimary when on and Outline when off. OnColor falls back to the theme
 * Primary color.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Editors {
    public class FormSwitchItemActualAppearance : FormItemBaseActualAppearance {
        internal FormSwitchItemActualAppearance(FormSwitchItem owner) : base(owner) { }

        FormSwitchItem FormSwitchItem { get { return (FormSwitchItem)Owner; } }
        /// <summary>
        /// A null owner yields false, so the thumb then takes the off-state Outline color.
        /// </summary>
        bool IsToggled => FormSwitchItem?.IsToggled ?? false;

        public Microsoft.Maui.Graphics.Color ThumbColor {
            get {
                return GetValue(FormSwitchItem.ThumbColorProperty, IsToggled ? ThemeManager.Theme.Scheme.OnPrimary : ThemeManager.Theme.Scheme.Outline);
            }
        }

        public Microsoft.Maui.Graphics.Color OnColor {
            get { return GetValue(FormSwitchItem.OnColorProperty, ThemeManager.Theme.Scheme.Primary); }
        }
    }
}
