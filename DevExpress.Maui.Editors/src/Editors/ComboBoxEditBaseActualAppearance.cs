/*
 * Holds defaults shared by combo box editors. When DropDownIconColor is unset it uses the resolved
 * IconColor, and the clear icon visibility defaults to Auto.
 */
namespace DevExpress.Maui.Editors {
    using Core;
    using Core.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Graphics;

    public class ComboBoxEditBaseActualAppearance : ItemsEditBaseActualAppearance {
        internal ComboBoxEditBaseActualAppearance(ComboBoxEditBase owner) : base(owner) { }
        public Color DropDownIconColor => GetValue(ComboBoxEditBase.DropDownIconColorProperty, IconColor);
        protected override IconVisibility GetClearVisibilityDefaultValue() => IconVisibility.Auto;
    }
}
