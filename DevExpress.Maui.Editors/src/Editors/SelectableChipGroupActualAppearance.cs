/*
 * Adds the colors of selected chips to the chip group appearance. Each fallback reuses a value the
 * base class computes for another chip state. Selected text and remove icons fall back to
 * OnSurfaceVariant. Selected disabled text and remove icons reuse the unselected disabled colors,
 * selected backgrounds and borders reuse the pressed colors, and selected disabled backgrounds and
 * borders reuse the disabled ones. The base getters return object, hence the casts.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class SelectableChipGroupActualAppearance : ChipGroupActualAppearance {
        internal SelectableChipGroupActualAppearance(SelectableChipGroup owner) : base(owner) { }
        public Color ChipSelectedTextColor => GetValue(SelectableChipGroup.ChipSelectedTextColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color ChipSelectedRemoveIconColor => GetValue(SelectableChipGroup.ChipSelectedRemoveIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color ChipSelectedDisabledTextColor => GetValue(SelectableChipGroup.ChipSelectedDisabledTextColorProperty, (Color)GetChipDisabledTextColor());
        public Color ChipSelectedDisabledRemoveIconColor => GetValue(SelectableChipGroup.ChipSelectedDisabledRemoveIconColorProperty, (Color)GetChipDisabledRemoveIconColor());

        public Color ChipSelectedBackgroundColor => GetValue(SelectableChipGroup.ChipSelectedBackgroundColorProperty, (Color)GetChipPressedBackgroundColor());
        public Color ChipSelectedBorderColor => GetValue(SelectableChipGroup.ChipSelectedBorderColorProperty, (Color)GetChipPressedBorderColor());
        /// <summary>
        /// The selected icon colors fall back to DXColor.Default instead of a scheme color.
        /// </summary>
        public Color ChipSelectedIconColor => GetValue(SelectableChipGroup.ChipSelectedIconColorProperty, DXColor.Default);
        public Color ChipSelectedDisabledBackgroundColor => GetValue(SelectableChipGroup.ChipSelectedDisabledBackgroundColorProperty, (Color)GetChipDisabledBackgroundColor());
        public Color ChipSelectedDisabledBorderColor => GetValue(SelectableChipGroup.ChipSelectedDisabledBorderColorProperty, (Color)GetChipDisabledBorderColor());
        public Color ChipSelectedDisabledIconColor => GetValue(SelectableChipGroup.ChipSelectedDisabledIconColorProperty, DXColor.Default);

        protected override SelectableChipGroup Element => (SelectableChipGroup)base.Element;
    }
}
