/*
 * Resolves the look of list-based filter items. Most properties call GetValue with the matching
 * FilterListItemBase bindable property and a default taken from the theme scheme or a fixed
 * number. ItemFontAttributes and ItemFontFamily read the element directly, with no default. Theme
 * defaults are read on every get, so a theme switch shows on the next read. The radio and checked
 * subclasses add no members and differ only in the owner type they accept.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public abstract class FilterListItemBaseActualAppearance : FilterItemBaseActualAppearance {
		protected FilterListItemBaseActualAppearance(FilterListItemBase owner)
			: base(owner) {
		}

		public Color ItemTextColor => GetValue(FilterListItemBase.ItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
		/// <summary>
		/// The default is the OnSurface color at alpha 0.12.
		/// </summary>
		public Color SelectedItemBackgroundColor => GetValue(FilterListItemBase.SelectedItemBackgroundColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12));
		public Color SelectedItemTextColor => GetValue(FilterListItemBase.SelectedItemTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
		public double ItemFontSize => GetValue(FilterListItemBase.ItemFontSizeProperty, 14d);
		public Thickness ItemContentPadding => GetValue(FilterListItemBase.ItemContentPaddingProperty, DefaultPickerItemPadding);
		public FontAttributes ItemFontAttributes => Element.ItemFontAttributes;
		public string ItemFontFamily => Element.ItemFontFamily;
		public Color ItemBorderColor => GetValue(FilterListItemBase.ItemBorderColorProperty, ThemeManager.Theme.Scheme.OutlineVariant);
		public Color EditorTextColor =>
			GetValue(FilterListItemBase.EditorTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
		public Color EditorBorderColor =>
			GetValue(FilterListItemBase.EditorBorderColorProperty, ThemeManager.Theme.Scheme.Outline);
		public Color EditorFocusedBorderColor =>
			GetValue(FilterListItemBase.EditorFocusedBorderColorProperty, ThemeManager.Theme.Scheme.Primary);
		/// <summary>
		/// Editors default to 16, larger than the 14 used for list items.
		/// </summary>
		internal double EditorTextFontSize => GetValue(FilterListItemBase.EditorTextFontSizeProperty, 16d);
		public Color EditorBackgroundColor =>
			GetValue(FilterListItemBase.EditorBackgroundColorProperty, GetDefaultBackgroundColor());
		public Thickness EditorPadding => GetValue(FilterListItemBase.EditorPaddingProperty, DefaultEditorPadding);

		Color FilledBackgroundColor => DevExpress.Maui.Core.ThemeManager.Theme.Scheme.SurfaceContainerHigh;
		Color OutlinedBackgroundColor => Colors.Transparent;

		/// <summary>
		/// Only BoxMode.Filled gets the SurfaceContainerHigh fill; every other mode yields a
		/// transparent background.
		/// </summary>
		Color GetDefaultBackgroundColor() {
			if(Element.EditorBoxMode != BoxMode.Filled)
				return OutlinedBackgroundColor;
			return FilledBackgroundColor;
		}

		static readonly Thickness DefaultEditorPadding = new Thickness(16);
		/// <summary>
		/// Thickness(18, 14) means 18 left and right and 14 top and bottom.
		/// </summary>
		static readonly Thickness DefaultPickerItemPadding = new Thickness(18, 14);
		/// <summary>
		/// The cast holds because the only constructor takes a FilterListItemBase owner.
		/// </summary>
		protected override FilterListItemBase Element => (FilterListItemBase)base.Element;
	}
	public class FilterRadioListItemActualAppearance : FilterListItemBaseActualAppearance {
		internal FilterRadioListItemActualAppearance(FilterRadioListItem owner)
			: base(owner) {
		}
	}
	public class FilterCheckedListItemActualAppearance : FilterListItemBaseActualAppearance {
		internal FilterCheckedListItemActualAppearance(FilterCheckedListItem owner)
			: base(owner) {
		}
	}
}
