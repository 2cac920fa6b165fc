/*
 * Exposes the effective affix colors, indent and font size of an AutoCompleteEdit. Each getter
 * hands one of the editor's bindable properties to the inherited GetValue along with a fallback:
 * theme scheme colors for the colors, and the fixed numbers 4 and 16 for the sizes.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	public class AutoCompleteEditActualAppearance : AutoCompleteEditBaseActualAppearance {
		internal AutoCompleteEditActualAppearance(AutoCompleteEdit owner)
			: base(owner) {
		}

		public Color DisabledAffixColor {
			get {
				// The fallback is built on every read, even when the property has a value, because
				// C# evaluates arguments before the call.
				return GetValue(AutoCompleteEdit.DisabledAffixColorProperty, ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.38));
			}
		}
		public Color AffixColor {
			get {
				return GetValue(AutoCompleteEdit.AffixColorProperty, ThemeManager.Theme.Scheme.Outline);
			}
		}
		public double AffixIndent {
			get {
				return GetValue(AutoCompleteEdit.AffixIndentProperty, 4.0);
			}
		}
		public double AffixFontSize {
			get {
				return GetValue(AutoCompleteEdit.AffixFontSizeProperty, 16.0);
			}
		}
		/// <summary>
		/// Narrows base.Element to the owner type that the internal constructor accepts, so the
		/// property keys above can be read from it.
		/// </summary>
		protected override AutoCompleteEdit Element {
			get { return (AutoCompleteEdit) base.Element; }
		}
	}
}
