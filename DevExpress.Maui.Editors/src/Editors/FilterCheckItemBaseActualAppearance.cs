/*
 * Resolves the effective accent colors for filter check and switch items. Each property reads the
 * owner's own bindable property through GetValue and supplies the current theme scheme's Primary
 * color as the fallback, so both item kinds share one default accent.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	public abstract class FilterCheckItemBaseActualAppearance : FormItemActualAppearance {
		protected FilterCheckItemBaseActualAppearance(FilterCheckItemBase owner) : base(owner) { }
		/// <summary>
		/// Casts base.Owner to FilterCheckItemBase. The constructor only accepts a
		/// FilterCheckItemBase, so the cast holds for any instance built through it.
		/// </summary>
		protected override FilterCheckItemBase Element { get { return (FilterCheckItemBase)base.Owner; } }
	}
	public class FilterCheckItemActualAppearance : FilterCheckItemBaseActualAppearance {
		internal FilterCheckItemActualAppearance(FilterCheckItem owner) : base(owner) { }
		/// <summary>
		/// The Primary fallback is read from ThemeManager on each get, so it follows a theme change
		/// made after construction.
		/// </summary>
		public Color CheckedColor { get { return GetValue(FilterCheckItem.EditorCheckedColorProperty, ThemeManager.Theme.Scheme.Primary); } }
	}
	public class FilterSwitchItemActualAppearance : FilterCheckItemBaseActualAppearance {
		internal FilterSwitchItemActualAppearance(FilterSwitchItem owner) : base(owner) { }
		public Color ThumbColor { get { return GetValue(FilterSwitchItem.ThumbColorProperty, ThemeManager.Theme.Scheme.Primary); } }
	}
}
