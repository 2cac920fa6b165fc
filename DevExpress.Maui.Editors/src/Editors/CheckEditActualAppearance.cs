/*
 * Exposes the effective colors, padding, indent and label font of a CheckEdit. Each getter passes
 * one CheckEdit bindable property to the inherited GetValue with a fallback. The fallbacks are
 * theme scheme colors (Primary when checked, OnSurfaceVariant when unchecked, OnSurface at 0.38
 * alpha when disabled) and fixed numbers.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class CheckEditActualAppearance : EditorsActualAppearance {
		/// <summary>
		/// Fallback label size when LabelFontSizeProperty has no value. It is a separate constant
		/// from the DefaultChipFontSize used by chips and tokens.
		/// </summary>
		const double DefaultFontSize = 16;

		internal CheckEditActualAppearance(CheckEdit owner)
			: base(owner) {
		}

		#region Properties
		public Color CheckBoxColor {
			get { return GetValue(CheckEdit.CheckBoxColorProperty, ThemeManager.Theme.Scheme.OnSurfaceVariant); }
		}
		public Color CheckedCheckBoxColor {
			get { return GetValue(CheckEdit.CheckedCheckBoxColorProperty, ThemeManager.Theme.Scheme.Primary); }
		}
		public Color DisabledCheckBoxColor {
			get { return GetValue(CheckEdit.DisabledCheckBoxColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38)); }
		}
		public Color DisabledCheckedCheckBoxColor {
			get { return GetValue(CheckEdit.DisabledCheckedCheckBoxColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38)); }
		}
		public Color LabelColor {
			get { return GetValue(CheckEdit.LabelColorProperty, ThemeManager.Theme.Scheme.OnSurface); }
		}
		public Color DisabledLabelColor {
			get { return GetValue(CheckEdit.DisabledLabelColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38)); }
		}
		public Thickness Padding {
			get => GetValue(CheckEdit.PaddingProperty, Thickness.Zero);
		}
		/// <summary>
		/// Reads CheckBoxIndentProperty, with 8.0 as the fallback gap beside the check box.
		/// </summary>
		public double CheckBoxIntent {
			get { return GetValue(CheckEdit.CheckBoxIndentProperty, 8.0); }
		}
		public string LabelFontFamily {
			// A null fallback leaves the font family unset when none is given.
			get { return GetValue(CheckEdit.LabelFontFamilyProperty, default(string)); }
		}
		public double LabelFontSize {
			get { return GetValue(CheckEdit.LabelFontSizeProperty, DefaultFontSize); }
		}
		#endregion
		protected override CheckEdit Element {
			get { return (CheckEdit) base.Element; }
		}
	}
}
