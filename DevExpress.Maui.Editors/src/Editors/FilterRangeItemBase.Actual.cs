/*
 * Resolves editor colors and font size for numeric and date range filter items. A shared base
 * calls GetValue with each FilterRangeItemBase bindable property and a theme-scheme or fixed
 * default. The two concrete types add nothing beyond restricting the owner type.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class FilterNumericRangeItemActualAppearance : FilterRangeItemBaseActualAppearance {
		internal FilterNumericRangeItemActualAppearance(FilterNumericRangeItem owner)
			: base(owner) {
		}
	}

	public class FilterDateRangeItemActualAppearance : FilterRangeItemBaseActualAppearance {
		internal FilterDateRangeItemActualAppearance(FilterDateRangeItem owner)
			: base(owner) {
		}
	}

	public abstract class FilterRangeItemBaseActualAppearance : FormItemActualAppearance {
		protected FilterRangeItemBaseActualAppearance(FilterRangeItemBase owner)
			: base(owner) {
		}

		public Color EditorTextColor => GetValue(FilterRangeItemBase.EditorTextColorProperty, ThemeManager.Theme.Scheme.OnSurface);
		public Color EditorBorderColor => GetValue(FilterRangeItemBase.EditorBorderColorProperty, ThemeManager.Theme.Scheme.Outline);
		public Color EditorFocusedBorderColor => GetValue(FilterRangeItemBase.EditorFocusedBorderColorProperty, ThemeManager.Theme.Scheme.Primary);
		/// <summary>
		/// Without a value set on the item, the editor font size resolves to DefaultFontSize, 14.
		/// </summary>
		public double EditorTextFontSize => GetValue(FilterRangeItemBase.EditorTextFontSizeProperty, DefaultFontSize);
		public Color EditorBackgroundColor => GetValue(FilterRangeItemBase.EditorBackgroundColorProperty, GetDefaultBackgroundColor());
		protected static readonly double DefaultFontSize = 14d;
		protected static readonly double MicroFontSize = 12d;

		Color FilledBackgroundColor => DevExpress.Maui.Core.ThemeManager.Theme.Scheme.SurfaceContainerHigh;
		Color OutlinedBackgroundColor => Colors.Transparent;
		/// <summary>
		/// For example, with EditorBoxMode Filled the background is SurfaceContainerHigh; in any
		/// other mode it is Colors.Transparent.
		/// </summary>
		Color GetDefaultBackgroundColor() {
			if(Element.EditorBoxMode != BoxMode.Filled)
				return OutlinedBackgroundColor;
			return FilledBackgroundColor;
		}
		/// <summary>
		/// Owner is cast directly; the cast holds because the constructor only accepts a
		/// FilterRangeItemBase.
		/// </summary>
		protected override FilterRangeItemBase Element => (FilterRangeItemBase)Owner;
	}
}
