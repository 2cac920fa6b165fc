/*
 * Resolves the effective look of a ChipGroup. Each property reads the matching ChipGroup bindable
 * property through the inherited GetValue and passes it a default, which is either a constant or a
 * value taken from the current theme scheme. Many defaults depend on the box mode, so
 * GetBoxModeValue combines a pair of virtual filled and outlined getters by checking the owner's
 * BoxMode. Subclasses change defaults by overriding those getters, and each property casts the
 * object-typed result back to Color, double or bool. The default arguments are evaluated on every
 * read, before GetValue runs.
 */
namespace DevExpress.Maui.Editors {
    using Core;
    using Core.Internal;
    using Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    public class ChipGroupActualAppearance : EditorsActualAppearance {
        /// <summary>
        /// MAUI's two-argument Thickness is horizontal then vertical, so the group default is 14 on
        /// the left and right and 20 on the top and bottom.
        /// </summary>
        static readonly Thickness DefaultPadding = new Thickness(14, 20);
        /// <summary>
        /// Internal, so only this assembly creates instances. Taking a ChipGroup here is what lets
        /// the cast in Element below succeed.
        /// </summary>
        internal ChipGroupActualAppearance(ChipGroup owner) : base(owner) { }
        protected override ChipGroup Element { get { return (ChipGroup)base.Element; } }
        public Color BackgroundColor => GetValue<Color>(VisualElement.BackgroundColorProperty, Colors.Transparent);
        /// <summary>
        /// Because the default is an argument, GetChipTextColor and its theme lookup run on every
        /// read, even when the property is set. If an override of the getter returns something
        /// other than a Color, this cast throws InvalidCastException.
        /// </summary>
        public Color ChipTextColor => GetValue<Color>(ChipGroup.ChipTextColorProperty, (Color)GetChipTextColor());
        public Color ChipRemoveIconColor => GetValue<Color>(ChipGroup.ChipRemoveIconColorProperty, (Color)GetChipRemoveIconColor());
        public Color ChipBackgroundColor => GetValue<Color>(ChipGroup.ChipBackgroundColorProperty, (Color)GetChipBackgroundColor());
        public Color ChipBorderColor => GetValue<Color>(ChipGroup.ChipBorderColorProperty, (Color)GetChipBorderColor());
        public Color ChipDisabledBackgroundColor => GetValue<Color>(ChipGroup.ChipDisabledBackgroundColorProperty, (Color)GetChipDisabledBackgroundColor());
        public Color ChipDisabledBorderColor => GetValue<Color>(ChipGroup.ChipDisabledBorderColorProperty, (Color)GetChipDisabledBorderColor());
        public Color ChipPressedBackgroundColor => GetValue<Color>(ChipGroup.ChipPressedBackgroundColorProperty, (Color)GetChipPressedBackgroundColor());
        public Color ChipPressedBorderColor => GetValue<Color>(ChipGroup.ChipPressedBorderColorProperty, (Color)GetChipPressedBorderColor());
        /// <summary>
        /// This cast unboxes, so the boxed value must be exactly a double. An override of the
        /// filled or outlined thickness getter that returns an int, such as 1 instead of 1d, throws
        /// here.
        /// </summary>
        public double ChipBorderThickness => GetValue<double>(ChipGroup.ChipBorderThicknessProperty, (double)GetChipBorderThickness());
        public Color ChipPressedTextColor => GetValue<Color>(ChipGroup.ChipPressedTextColorProperty, (Color)GetChipPressedTextColor());
        public Color ChipPressedRemoveIconColor => GetValue<Color>(ChipGroup.ChipPressedRemoveIconColorProperty, (Color)GetChipPressedRemoveIconColor());
        /// <summary>
        /// The new modifier hides an inherited Padding instead of overriding it, so code that reads
        /// Padding through a base-typed reference does not get this ChipGroup value.
        /// </summary>
        public new Thickness Padding => GetValue<Thickness>(ChipGroup.PaddingProperty, DefaultPadding);
        /// <summary>
        /// Callers of this property get Outlined when nothing is set, but GetBoxModeValue reads
        /// Element.BoxMode itself and does not consult this property.
        /// </summary>
        public BoxMode BoxMode => GetValue(ChipGroup.BoxModeProperty, BoxMode.Outlined);
        public double HorizontalSpacing => GetValue(ChipGroup.HorizontalSpacingProperty, 8d);
        public double VerticalSpacing => GetValue(ChipGroup.VerticalSpacingProperty, 8d);
        public CornerRadius ChipCornerRadius => GetValue(ChipGroup.ChipCornerRadiusProperty, new CornerRadius(8));
        public bool ChipUseRippleEffect => GetValue(ChipGroup.ChipUseRippleEffectProperty, true);
        public bool ChipIsIconVisible => GetValue(ChipGroup.ChipIsIconVisibleProperty, true);
        /// <summary>
        /// Internal, unlike its neighbours. The default comes from the virtual
        /// GetChipIsRemoveIconVisible, which returns false here.
        /// </summary>
        internal bool ChipIsRemoveIconVisible => GetValue(ChipGroup.ChipIsRemoveIconVisibleProperty, (bool)GetChipIsRemoveIconVisible());
        public Thickness ChipPadding => GetValue(ChipGroup.ChipPaddingProperty, Internal.DXThickness.NullThickness);
        public double ChipIconIndent => GetValue(ChipGroup.ChipIconIndentProperty, 8d);
        public Size ChipIconSize => GetValue(ChipGroup.ChipIconSizeProperty, new Size(18, 18));
        /// <summary>
        /// The default comes from the virtual GetIsMultiLine, which returns true here and false in
        /// ChoiceChipGroupActualAppearance.
        /// </summary>
        public bool IsMultiline => GetValue(ChipGroup.IsMultilineProperty, GetIsMultiLine());
        public Color ChipIconColor => GetValue(ChipGroup.ChipIconColorProperty, Core.Internal.DXColor.Default);
        public Color ChipCheckIconColor => GetValue(ChipGroup.ChipCheckIconColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        public Color ChipDisabledTextColor => GetValue(ChipGroup.ChipDisabledTextColorProperty, (Color)GetChipDisabledTextColor());
        public Color ChipDisabledIconColor => GetValue(ChipGroup.ChipDisabledIconColorProperty, Core.Internal.DXColor.Default);
        public Color ChipPressedIconColor => GetValue(ChipGroup.ChipPressedIconColorProperty, Core.Internal.DXColor.Default);
        public Color ChipPressedCheckIconColor => GetValue(ChipGroup.ChipPressedCheckIconColorProperty, Core.Internal.DXColor.Default);
        public Color ChipDisabledCheckIconColor => GetValue(ChipGroup.ChipDisabledCheckIconColorProperty, Core.Internal.DXColor.Default);
        public Color ChipDisabledRemoveIconColor => GetValue(ChipGroup.ChipDisabledRemoveIconColorProperty, (Color)GetChipDisabledRemoveIconColor());
        public string ChipFontFamily => GetValue(ChipGroup.ChipFontFamilyProperty, (string)null);
        public double ChipFontSize => GetValue(ChipGroup.ChipFontSizeProperty, DefaultChipFontSize);
        public bool FontAutoScalingEnabled => GetValue(ChipGroup.FontAutoScalingEnabledProperty, true);
        public FontAttributes ChipFontAttributes => GetValue(ChipGroup.ChipFontAttributesProperty, FontAttributes.Bold);
        protected virtual bool GetIsMultiLine() => true;
        /// <summary>
        /// The filled and outlined pairs below are the inputs to the BoxMode switch further down.
        /// Overriding one side changes only that mode's default. Each call reads ThemeManager.Theme
        /// again, so a theme switch shows on the next read.
        /// </summary>
        protected virtual object GetFilledChipBackgroundColor() => ThemeManager.Theme.Scheme.SecondaryContainer;
        protected virtual object GetFilledChipBorderColor() => Colors.Transparent;
        protected virtual object GetOutlinedChipBackgroundColor() => Colors.Transparent;
        protected virtual object GetOutlinedChipBorderColor() => ThemeManager.Theme.Scheme.Outline;
        protected virtual object GetFilledChipPressedBackgroundColor() => ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.16);
        protected virtual object GetFilledChipPressedBorderColor() => Colors.Transparent;
        protected virtual object GetOutlinedChipPressedBackgroundColor() => ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12);
        protected virtual object GetOutlinedChipPressedBorderColor() => ThemeManager.Theme.Scheme.Outline;
        protected virtual object GetFilledChipBorderThickness() => 0d;
        protected virtual object GetOutlinedChipBorderThickness() => 1d;
        protected virtual object GetFilledChipPressedTextColor() => ThemeManager.Theme.Scheme.OnSecondaryContainer;
        protected virtual object GetOutlinedChipPressedTextColor() => ThemeManager.Theme.Scheme.OnSurfaceVariant;
        protected virtual object GetChipRemoveIconColor() => ThemeManager.Theme.Scheme.OnSurfaceVariant;
        protected virtual object GetFilledChipDisabledBackgroundColor() => ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.08);
        protected virtual object GetFilledChipDisabledBorderColor() => ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.08);
        protected virtual object GetOutlinedChipDisabledBackgroundColor() => Colors.Transparent;
        protected virtual object GetOutlinedChipDisabledBorderColor() => ThemeManager.Theme.Scheme.Outline.OverrideAlpha(0.38);
        /// <summary>
        /// Unlike the combinators below, this getter chooses between filled and outlined itself, so
        /// an override replaces the whole choice and not one side.
        /// </summary>
        protected virtual object GetChipTextColor() => GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        protected virtual object GetChipPressedTextColor() => GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        protected virtual object GetChipPressedRemoveIconColor() => ThemeManager.Theme.Scheme.OnSurfaceVariant;
        protected virtual object GetChipDisabledTextColor() => GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.38), ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38));
        protected virtual object GetChipDisabledRemoveIconColor() => ThemeManager.Theme.Scheme.OnSurfaceVariant.OverrideAlpha(0.38);
        protected virtual object GetChipIsRemoveIconVisible() => false;
        /// <summary>
        /// Both arguments are evaluated before the check, so the filled and the outlined getters
        /// both run on each call. Only BoxMode.Filled selects the first value; Outlined or any
        /// other mode yields the second. Example: with Element.BoxMode set to Filled,
        /// GetChipBorderThickness returns 0d, and with any other mode it returns 1d.
        /// </summary>
        protected object GetBoxModeValue(object filledValue, object outlinedValue) => Element.BoxMode == BoxMode.Filled ? filledValue : outlinedValue;
        object GetChipBackgroundColor() => GetBoxModeValue(GetFilledChipBackgroundColor(), GetOutlinedChipBackgroundColor());
        object GetChipBorderColor() => GetBoxModeValue(GetFilledChipBorderColor(), GetOutlinedChipBorderColor());
        /// <summary>
        /// These four are protected internal, so they can be called from anywhere in the assembly.
        /// They return the box-mode default regardless of any value set on the ChipGroup.
        /// </summary>
        protected internal object GetChipDisabledBackgroundColor() => GetBoxModeValue(GetFilledChipDisabledBackgroundColor(), GetOutlinedChipDisabledBackgroundColor());
        protected internal object GetChipDisabledBorderColor() => GetBoxModeValue(GetFilledChipDisabledBorderColor(), GetOutlinedChipDisabledBorderColor());
        protected internal object GetChipPressedBackgroundColor() => GetBoxModeValue(GetFilledChipPressedBackgroundColor(), GetOutlinedChipPressedBackgroundColor());
        protected internal object GetChipPressedBorderColor() => GetBoxModeValue(GetFilledChipPressedBorderColor(), GetOutlinedChipPressedBorderColor());
        object GetChipBorderThickness() => GetBoxModeValue(GetFilledChipBorderThickness(), GetOutlinedChipBorderThickness());
    }
}
