/*
 * Computes effective chip colors, corner radius, font size and box mode for filter chip group
 * items. Each public property passes the owner's bindable property and a computed default to
 * GetValue. Most color defaults come from theme scheme colors that GetBoxModeValue picks as a
 * filled or an outlined variant, based on the element's BoxMode. The font-size default depends on
 * the device platform. The three concrete subclasses add only constructors and share all of this
 * resolution logic.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	public abstract class FilterChipGroupItemBaseActualAppearance : FormItemActualAppearance {
		protected const double DefaultChipFontSizeForAndroid = 14d;
		protected const double DefaultChipFontSizeForiOS = 15d;
		protected FilterChipGroupItemBaseActualAppearance(FilterChipGroupItemBase owner) : base(owner) { }
		/// <summary>
		/// Casts base.Element rather than base.Owner. It relies on the base returning the
		/// FilterChipGroupItemBase that was passed to the constructor.
		/// </summary>
		protected override FilterChipGroupItemBase Element { get { return (FilterChipGroupItemBase)base.Element; } }
		/// <summary>
		/// The default is computed on every get, even when the bindable property is set, and is
		/// cast from object to Color. For example, with BoxMode Filled the fallback is the scheme's
		/// OnSecondaryContainer color.
		/// </summary>
		public Color ChipTextColor { get { return GetValue(FilterChipGroupItemBase.ChipTextColorProperty, (Color)GetChipTextColor()); } }
		public Color ChipBackgroundColor { get { return GetValue(FilterChipGroupItemBase.ChipBackgroundColorProperty, (Color)GetChipBackgroundColor()); } }
		public Color ChipBorderColor { get { return GetValue(FilterChipGroupItemBase.ChipBorderColorProperty, (Color)GetChipBorderColor()); } }
		/// <summary>
		/// Falls back to the same default as ChipTextColor, so selected and unselected text match
		/// unless ChipSelectedTextColorProperty is set.
		/// </summary>
		public Color ChipSelectedTextColor { get { return GetValue(FilterChipGroupItemBase.ChipSelectedTextColorProperty, (Color)GetChipTextColor()); } }
		/// <summary>
		/// Filled mode defaults to OnSecondaryContainer at alpha 0.16. Any other mode defaults to
		/// OnSurface at alpha 0.12.
		/// </summary>
		public Color ChipSelectedBackgroundColor { get { return GetValue(FilterChipGroupItemBase.ChipSelectedBackgroundColorProperty, (Color)GetBoxModeValue(GetFilledChipSelectedBackgroundColor(), GetOutlinedChipSelectedBackgroundColor())); } }
		public Color ChipSelectedBorderColor { get { return GetValue(FilterChipGroupItemBase.ChipSelectedBorderColorProperty, (Color)GetBoxModeValue(GetFilledChipSelectedBorderColor(), GetOutlinedChipSelectedBorderColor())); } }
		/// <summary>
		/// The default gives all four corners a radius of 8.
		/// </summary>
		public CornerRadius ChipCornerRadius { get { return GetValue(FilterChipGroupItemBase.ChipCornerRadiusProperty, new CornerRadius(8d)); } }
		public double ChipFontSize { get { return GetValue(FilterChipGroupItemBase.ChipFontSizeProperty, DefaultChipFontSize); } }
		/// <summary>
		/// The Outlined default here does not feed GetBoxModeValue, which reads Element.BoxMode
		/// directly.
		/// </summary>
		public BoxMode BoxMode { get { return GetValue(FilterChipGroupItemBase.BoxModeProperty, BoxMode.Outlined); } }
		protected object GetOutlinedChipSelectedBackgroundColor() { return ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12); }
		protected double DefaultChipFontSize {
			// iOS yields 15, and every other platform, not only Android, yields 14.
			get { return DeviceInfo.Current.Platform == DevicePlatform.iOS ? DefaultChipFontSizeForiOS : DefaultChipFontSizeForAndroid; }
		}
		Color GetFilledChipSelectedBackgroundColor() { return ThemeManager.Theme.Scheme.OnSecondaryContainer.OverrideAlpha(0.16); }
		/// <summary>
		/// Filled chips get a transparent selected border, while outlined chips use the scheme's
		/// Outline color.
		/// </summary>
		Color GetFilledChipSelectedBorderColor() { return Colors.Transparent; }
		object GetChipBackgroundColor() { return GetBoxModeValue(GetFilledChipBackgroundColor(), GetOutlinedChipBackgroundColor()); }
		object GetChipBorderColor() { return GetBoxModeValue(GetFilledChipBorderColor(), GetOutlinedChipBorderColor()); }
		Color GetOutlinedChipSelectedBorderColor() { return ThemeManager.Theme.Scheme.Outline; }
		protected object GetFilledChipBackgroundColor() { return ThemeManager.Theme.Scheme.SecondaryContainer; }
		protected object GetFilledChipBorderColor() { return Colors.Transparent; }
		protected object GetOutlinedChipBackgroundColor() { return Colors.Transparent; }
		protected object GetOutlinedChipBorderColor() { return ThemeManager.Theme.Scheme.Outline; }
		/// <summary>
		/// Filled mode uses OnSecondaryContainer text and outlined mode uses OnSurfaceVariant, so
		/// the text contrasts with the matching background default.
		/// </summary>
		protected object GetChipTextColor() { return GetBoxModeValue(ThemeManager.Theme.Scheme.OnSecondaryContainer, ThemeManager.Theme.Scheme.OnSurfaceVariant); }
		/// <summary>
		/// Only BoxMode.Filled selects filledValue, so every other BoxMode value gets the outlined
		/// variant.
		/// </summary>
		protected object GetBoxModeValue(object filledValue, object outlinedValue) { return Element.BoxMode == BoxMode.Filled ? filledValue : outlinedValue; }
	}
	public class FilterChipGroupItemActualAppearance : FilterChipGroupItemBaseActualAppearance {
		internal FilterChipGroupItemActualAppearance(FilterChipGroupItem owner) : base(owner) { }
	}
	public class FilterCheckedChipGroupItemActualAppearance : FilterChipGroupItemBaseActualAppearance {
		internal FilterCheckedChipGroupItemActualAppearance(FilterCheckedChipGroupItem owner) : base(owner) { }
	}
	public class PredefinedFilterCheckedChipGroupItemActualAppearance : FilterChipGroupItemBaseActualAppearance {
		internal PredefinedFilterCheckedChipGroupItemActualAppearance(PredefinedFilterCheckedChipGroupItem owner) : base(owner) { }
	}
}
