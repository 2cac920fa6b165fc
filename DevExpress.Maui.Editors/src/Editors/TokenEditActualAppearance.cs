/*
 * Works out the values a TokenEdit actually uses to draw its tokens. Each public property hands
 * GetValue the owner's TokenAppearance, the matching bindable property and a fallback value. Most
 * fallbacks are read from the current theme scheme at the moment the property is read. Colors and
 * border thickness depend on the owner's BoxMode: each pair of protected virtual hooks gives a
 * Filled and an Outlined value, and GetBoxModeValue picks one of them. Padding depends on whether
 * token icons are shown. Because nothing is cached, a theme or mode change shows up on the next
 * read.
 */
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui;

namespace DevExpress.Maui.Editors {
    public class TokenEditActualAppearance : ComboBoxEditBaseActualAppearance {
        internal TokenEditActualAppearance(TokenEdit owner) : base(owner) { }
        public Color TokenTextColor {
            // The fallback is an argument, so it is computed on every read, even when
            // TokenAppearance supplies the value. The cast from object requires the hook to return
            // a Color.
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.TextColorProperty, (Color)GetTokenTextColor()); }
        }
        public Color TokenBackgroundColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.BackgroundColorProperty, (Color)GetTokenBackgroundColor()); }
        }
        public Color TokenBorderColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.BorderColorProperty, (Color)GetTokenBorderColor()); }
        }
        public Color TokenPressedBackgroundColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.PressedBackgroundColorProperty, (Color)GetTokenPressedBackgroundColor()); }
        }
        public Color TokenPressedBorderColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.PressedBorderColorProperty, (Color)GetTokenPressedBorderColor()); }
        }
        public double TokenBorderThickness {
            get { return GetValue<double>(Element.TokenAppearance, TokenAppearance.BorderThicknessProperty, (double)GetTokenBorderThickness()); }
        }
        public Color TokenPressedTextColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.PressedTextColorProperty, (Color)GetTokenPressedTextColor()); }
        }
        public CornerRadius TokenCornerRadius {
            // These fallbacks are fixed numbers and are not taken from the theme, so they do not
            // change with BoxMode or the theme.
            get { return GetValue<CornerRadius>(Element.TokenAppearance, TokenAppearance.CornerRadiusProperty, new CornerRadius(8)); }
        }
        public double TokenFontSize {
            get { return GetValue<double>(Element.TokenAppearance, TokenAppearance.FontSizeProperty, DefaultChipFontSize); }
        }
        public double TokenIconIndent {
            get { return GetValue<double>(Element.TokenAppearance, TokenAppearance.IconIndentProperty, 8.0); }
        }
        public Color TokenIconColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.IconColorProperty, DXColor.Default); }
        }
        public Color TokenPressedIconColor {
            get { return GetValue<Color>(Element.TokenAppearance, TokenAppearance.PressedIconColorProperty, DXColor.Default); }
        }
        public string TokenFontFamily {
            get { return GetValue<string>(Element.TokenAppearance, TokenAppearance.FontFamilyProperty, null); }
        }
        public FontAttributes TokenFontAttributes {
            // Token text is bold unless TokenAppearance overrides it. This fallback differs from
            // the None default used elsewhere.
            get { return GetValue<FontAttributes>(Element.TokenAppearance, TokenAppearance.FontAttributesProperty, FontAttributes.Bold); }
        }
        public Thickness TokenPadding {
            // GetPadding returns a boxed Thickness, so this cast is an unboxing conversion.
            get { return GetValue<Thickness>(Element.TokenAppearance, TokenAppearance.PaddingProperty, (Thickness)GetPadding()); }
        }
        /// <summary>
        /// Subclasses can override these hooks to change the theme defaults for one mode. Each hook
        /// returns object, and the property that uses it casts the result back. A hook for a color
        /// must therefore return a Color, and a hook for a thickness must return a double.
        /// </summary>
        protected virtual object GetFilledTokenBackgroundColor() {
            return ThemeManager.Theme.Scheme.SecondaryContainer;
        }
        protected virtual object GetFilledTokenBorderColor() {
            return Colors.Transparent;
        }
        protected virtual object GetOutlinedTokenBackgroundColor() {
            return Colors.Transparent;
        }
        protected virtual object GetOutlinedTokenBorderColor() {
            return ThemeManager.Theme.Scheme.Outline;
        }
        protected virtual object GetFilledTokenPressedBackgroundColor() {
            // The pressed background takes the on-container color at 16% alpha. The outlined
            // pressed background below uses 12%.
            return ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.16);
        }
        protected virtual object GetFilledTokenPressedBorderColor() {
            return Colors.Transparent;
        }
        protected virtual object GetOutlinedTokenPressedBackgroundColor() {
            return ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12);
        }
        protected virtual object GetOutlinedTokenPressedBorderColor() {
            return ThemeManager.Theme.Scheme.Outline;
        }
        protected virtual object GetFilledTokenBorderThickness() {
            return 0d;
        }
        protected virtual object GetOutlinedTokenBorderThickness() {
            return 1d;
        }
        protected virtual object GetFilledTokenPressedTextColor() {
            return ThemeManager.Theme.Scheme.OnSecondaryContainer;
        }
        protected virtual object GetOutlinedTokenPressedTextColor() {
            return ThemeManager.Theme.Scheme.OnSurfaceVariant;
        }
        protected virtual object GetTokenRemoveIconColor() {
            return ThemeManager.Theme.Scheme.OnSurfaceVariant;
        }
        /// <summary>
        /// Both arguments are evaluated before this method runs, so every call invokes both the
        /// Filled and the Outlined hook. Any mode other than Filled gets the outlined value.
        /// </summary>
        object GetBoxModeValue(object filledValue, object outlinedValue) {
            return Element.BoxMode == BoxMode.Filled ? filledValue : outlinedValue;
        }
        /// <summary>
        /// The values are in Left, Top, Right, Bottom order. The two paddings differ only on the
        /// left side, which narrows from 12 to 4 when an icon takes that space.
        /// </summary>
        Thickness PaddingWithoutIcons {
            get { return new Thickness(12, 6, 12, 6); }
        }
        Thickness PaddingWithCheckIcon {
            get { return new Thickness(4, 6, 12, 6); }
        }
        object GetTokenTextColor() {
            return GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer, ThemeManager.Theme.Scheme.OnSurfaceVariant);
        }
        object GetTokenBackgroundColor() {
            return GetBoxModeValue(GetFilledTokenBackgroundColor(), GetOutlinedTokenBackgroundColor());
        }
        object GetTokenBorderColor() {
            return GetBoxModeValue(GetFilledTokenBorderColor(), GetOutlinedTokenBorderColor());
        }
        object GetTokenPressedBackgroundColor() {
            return GetBoxModeValue(GetFilledTokenPressedBackgroundColor(), GetOutlinedTokenPressedBackgroundColor());
        }
        object GetTokenPressedBorderColor() {
            return GetBoxModeValue(GetFilledTokenPressedBorderColor(), GetOutlinedTokenPressedBorderColor());
        }
        object GetTokenPressedTextColor() {
            return GetBoxModeValue(GetFilledTokenPressedTextColor(), GetOutlinedTokenPressedTextColor());
        }
        object GetTokenBorderThickness() {
            return GetBoxModeValue(GetFilledTokenBorderThickness(), GetOutlinedTokenBorderThickness());
        }
        object GetPadding() {
            // An icon counts only when both conditions hold. For example, with IsTokenIconVisible
            // set to true and IconMember set to "Icon", the left padding is 4. If IconMember is
            // null or "", the left padding is 12 even when icons are marked visible.
            return Element.IsTokenIconVisible && !string.IsNullOrEmpty(Element.IconMember) ? PaddingWithCheckIcon : PaddingWithoutIcons;
        }
        /// <summary>
        /// Narrows the base owner to TokenEdit so that TokenAppearance, BoxMode and the icon
        /// members are accessible. The owner passed to the internal constructor is always a
        /// TokenEdit.
        /// </summary>
        protected override TokenEdit Element {
            get { return (TokenEdit)base.Element; }
        }
    }
}
