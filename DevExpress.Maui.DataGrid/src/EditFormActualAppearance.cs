/*
 * Resolves the effective look of the edit form. Each getter passes an EditFormView bindable
 * property and a fallback to the base class's GetValue. The fallbacks are current-theme colors,
 * fixed thicknesses, the shared font size default, or a fixed font name. EditorBrowsable(Never)
 * keeps the class out of IntelliSense listings.
 */
using System.ComponentModel;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataGrid {
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class EditFormActualAppearance : Internal.DataGridViewActualAppearanceBase {
		internal EditFormActualAppearance(IAppearanceOwner owner) : base(owner) { }
		protected override EditFormView Element { get { return (EditFormView)base.Element; } }
		public Color BackgroundColor { get { return GetValue(VisualElement.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.Surface); } }
		/// <summary>
		/// Thickness(14, 12) is 14 on the left and right and 12 on the top and bottom.
		/// </summary>
		public Thickness Padding { get { return GetValue(EditFormView.PaddingProperty, new Thickness(14, 12)); } }
		/// <summary>
		/// Thickness(0, 0, 0, 28) leaves only a 28-unit gap below each item by default.
		/// </summary>
		public Thickness ItemPadding { get { return GetValue(EditFormView.ItemPaddingProperty, new Thickness(0, 0, 0, 28)); } }
		public double FontSize { get { return GetValue(EditFormView.FontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
		public Color CheckedCheckBoxColor { get { return GetValue(EditFormView.CheckedCheckBoxColorProperty, Core.ThemeManager.Theme.Scheme.Primary); } }
		public Color CheckBoxColor { get { return GetValue(EditFormView.CheckBoxColorProperty, Core.ThemeManager.Theme.Scheme.Outline); } }
		public Color FontColor { get { return GetValue(EditFormView.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }
		public double ErrorFontSize { get { return GetValue(EditFormView.ErrorFontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
		public Color ErrorFontColor { get { return GetValue(EditFormView.ErrorFontColorProperty, Core.ThemeManager.Theme.Scheme.Error); } }
		/// <summary>
		/// Unlike the other font getters in this library, the error font family falls back to a
		/// named font rather than null.
		/// </summary>
		public string ErrorFontFamily { get { return GetValue(EditFormView.ErrorFontFamilyProperty, "Helvetica Neue"); } }
	}
}
