/*
 * Works out the effective look of the tokens in an AutoCompleteTokenEdit. Each public getter reads
 * a property from the editor's TokenAppearance object through the inherited GetValue, passing a
 * fallback. Colors, border thickness and padding fallbacks depend on editor state. The color and
 * thickness fallbacks go through GetBoxModeValue, which picks a filled or an outlined value from
 * protected virtual hooks. Padding depends on whether a token icon is shown. Derived appearance
 * classes change theme defaults by overriding those hooks instead of the getters.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class AutoCompleteTokenEditActualAppearance : AutoCompleteEditBaseActualAppearance {
		#region Properties

		/// <summary>
		/// The hook results are typed object and are cast here, so an override must return a boxed
		/// Color. Any other type throws InvalidCastException when the property is read.
		/// </summary>
		public Color TokenTextColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.TextColorProperty, (Color)GetTokenTextColor()); }
		}
		public Color TokenBackgroundColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.BackgroundColorProperty, (Color)GetTokenBackgroundColor()); }
		}
		public Color TokenBorderColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.BorderColorProperty, (Color)GetTokenBorderColor()); }
		}
		public Color TokenPressedBackgroundColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.PressedBackgroundColorProperty, (Color)GetTokenPressedBackgroundColor()); }
		}
		public Color TokenPressedBorderColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.PressedBorderColorProperty, (Color)GetTokenPressedBorderColor()); }
		}
		/// <summary>
		/// Unboxing needs an exact boxed double. An override that returns the int 1 instead of 1.0
		/// would throw InvalidCastException here.
		/// </summary>
		public double TokenBorderThickness {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.BorderThicknessProperty, (double)GetTokenBorderThickness()); }
		}
		public Color TokenPressedTextColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.PressedTextColorProperty, (Color)GetTokenPressedTextColor()); }
		}
		/// <summary>
		/// Unlike the colors, corner radius, font, icon indent and icon colors have fixed fallbacks
		/// that do not depend on BoxMode.
		/// </summary>
		public CornerRadius TokenCornerRadius {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.CornerRadiusProperty, new CornerRadius(8d)); }
		}
		public double TokenFontSize {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.FontSizeProperty, DefaultChipFontSize); }
		}
		public double TokenIconIndent {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.IconIndentProperty, 8.0); }
		}
		public Color TokenIconColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.IconColorProperty, DXColor.Default); }
		}
		public Color TokenPressedIconColor {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.PressedIconColorProperty, DXColor.Default); }
		}
		public string TokenFontFamily {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.FontFamilyProperty, default(string)); }
		}
		public FontAttributes TokenFontAttributes {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.FontAttributesProperty, FontAttributes.Bold); }
		}
		public Thickness TokenPadding {
			get { return GetValue(Element.TokenAppearance, TokenAppearance.PaddingProperty, (Thickness)GetPadding()); }
		}

		#endregion
		/// <summary>
		/// Overridable theme defaults, one filled and one outlined version for each token state.
		/// The filled style uses a SecondaryContainer background with no border (thickness 0). The
		/// outlined style uses a transparent background with a 1.0 Outline border.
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
			return 0.0;
		}
		protected virtual object GetOutlinedTokenBorderThickness() {
			return 1.0;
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
		/// Both arguments are evaluated before the choice, so both the filled and the outlined
		/// hooks run on every call. Only BoxMode.Filled selects the first value; every other
		/// BoxMode value selects the outlined one.
		/// </summary>
		protected object GetBoxModeValue(object filledValue, object outlinedValue) {
			return Element.BoxMode == BoxMode.Filled ? filledValue : outlinedValue;
		}

		Thickness PaddingWithoutIcons {
			get { return new Thickness(12, 6, 12, 6); }
		}
		Thickness PaddingWithCheckIcon {
			get { return new Thickness(4, 6, 12, 6); }
		}
		/// <summary>
		/// Unlike the other state colors, the text color is chosen from fixed scheme colors and has
		/// no virtual hook to override.
		/// </summary>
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
		/// <summary>
		/// Thickness takes left, top, right, bottom, so a visible token icon narrows only the left
		/// padding from 12 to 4. Both conditions are needed: with IsTokenIconVisible true but
		/// IconMember null or empty, the result is 12,6,12,6.
		/// </summary>
		object GetPadding() {
			return Element.IsTokenIconVisible && !string.IsNullOrEmpty(Element.IconMember) ? PaddingWithCheckIcon : PaddingWithoutIcons;
		}

		internal AutoCompleteTokenEditActualAppearance(AutoCompleteTokenEdit owner)
			: base(owner) {
		}

		protected override AutoCompleteTokenEdit Element {
			get { return (AutoCompleteTokenEdit) base.Element; }
		}

		/// <summary>
		/// Token editors default the clear icon to Auto visibility through this override of the
		/// base default.
		/// </summary>
		protected override IconVisibility GetClearVisibilityDefaultValue() {
			return IconVisibility.Auto;
		}
	}
}
