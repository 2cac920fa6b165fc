/*
 * Resolves the look of a data form as one read-only property per setting: each getter passes a
 * DataFormView bindable property and a fallback to GetValue inherited from ActualAppearanceBase.
 * Fallbacks come in three kinds: colors from the current theme's color scheme, fixed numbers and
 * thicknesses, and, for enum and length settings, the default registered on the bindable property
 * itself. The class keeps no fields of its own, so every getter is evaluated again on each read.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// The values a data form is drawn with: a property set on the DataFormView (directly, by a
    /// binding or a style) wins; otherwise the theme's color or the form's default layout is used.
    /// Items and groups fall back to these when their own property is not set.
    /// </summary>
    public class DataFormViewActualAppearance : ActualAppearanceBase {
        /// <summary>
        /// Only code in this assembly can create it, always bound to the DataFormView whose
        /// properties it reads.
        /// </summary>
        internal DataFormViewActualAppearance(DataFormView owner) : base(owner) { }
        /// <summary>
        /// Read through ThemeManager on every access rather than stored, so a color fallback uses
        /// the theme in effect when the getter runs.
        /// </summary>
        static ColorScheme Scheme => ThemeManager.Theme.Scheme;

        public Color BackgroundColor => GetValue(VisualElement.BackgroundColorProperty, Scheme.Surface);
        /// <summary>
        /// Thickness(16, 8) means 16 on the left and right and 8 on the top and bottom.
        /// </summary>
        public Thickness ContentPadding => GetValue(DataFormView.ContentPaddingProperty, new Thickness(16, 8));
        public FontAttributes EditorBottomTextFontAttributes => GetValue(DataFormView.EditorBottomTextFontAttributesProperty, FontAttributes.None);
        /// <summary>
        /// The type argument is written out because a bare null gives the compiler nothing to infer
        /// T from.
        /// </summary>
        public string EditorBottomTextFontFamily => GetValue<string>(DataFormView.EditorBottomTextFontFamilyProperty, null);
        public double EditorBottomTextFontSize => GetValue(DataFormView.EditorBottomTextFontSizeProperty, 12d);
        public Color EditorErrorColor => GetValue(DataFormView.EditorErrorColorProperty, Scheme.Error);
        public Color EditorHelpTextColor => GetValue(DataFormView.EditorHelpTextColorProperty, Scheme.OnSurfaceVariant);
        public double EditorHorizontalSpacing => GetValue(DataFormView.EditorHorizontalSpacingProperty, 16d);
        public Color EditorLabelColor => GetValue(DataFormView.EditorLabelColorProperty, Scheme.OnSurfaceVariant);
        public FontAttributes EditorLabelFontAttributes => GetValue(DataFormView.EditorLabelFontAttributesProperty, FontAttributes.None);
        public string EditorLabelFontFamily => GetValue<string>(DataFormView.EditorLabelFontFamilyProperty, null);
        public double EditorLabelFontSize => GetValue(DataFormView.EditorLabelFontSizeProperty, 16d);
        /// <summary>
        /// Taking the fallback from the property's DefaultValue keeps it equal to what DataFormView
        /// registered, so changing that default in one place changes both.
        /// </summary>
        public LayoutAlignment EditorLabelHorizontalAlignment => GetValue(DataFormView.EditorLabelHorizontalAlignmentProperty, (LayoutAlignment)DataFormView.EditorLabelHorizontalAlignmentProperty.DefaultValue);
        public double EditorLabelIndent => GetValue(DataFormView.EditorLabelIndentProperty, 8d);
        /// <summary>
        /// An infinite maximum together with the 0 minimum below places no limit on the label width
        /// unless one is set.
        /// </summary>
        public double EditorLabelMaxWidth => GetValue(DataFormView.EditorLabelMaxWidthProperty, double.PositiveInfinity);
        public double EditorLabelMinWidth => GetValue(DataFormView.EditorLabelMinWidthProperty, 0d);
        public DataFormLabelPosition EditorLabelPosition => GetValue(DataFormView.EditorLabelPositionProperty, (DataFormLabelPosition)DataFormView.EditorLabelPositionProperty.DefaultValue);
        public GridLength EditorLabelWidth => GetValue(DataFormView.EditorLabelWidthProperty, (GridLength)DataFormView.EditorLabelWidthProperty.DefaultValue);
        public double EditorMaxWidth => GetValue(DataFormView.EditorMaxWidthProperty, double.PositiveInfinity);
        public double EditorMinWidth => GetValue(DataFormView.EditorMinWidthProperty, 0d);
        /// <summary>
        /// Thickness(0, 8): no horizontal padding, 8 above and below each editor.
        /// </summary>
        public Thickness EditorPadding => GetValue(DataFormView.EditorPaddingProperty, new Thickness(0, 8));
        public DataFormItemLength EditorWidth => GetValue(DataFormView.EditorWidthProperty, (DataFormItemLength)DataFormView.EditorWidthProperty.DefaultValue);
        /// <summary>
        /// Group content shares Scheme.Surface with the form background, while the group header
        /// uses SurfaceContainer and its text uses Primary.
        /// </summary>
        public Color GroupContentBackgroundColor => GetValue(DataFormView.GroupContentBackgroundColorProperty, Scheme.Surface);
        public Color GroupHeaderBackgroundColor => GetValue(DataFormView.GroupHeaderBackgroundColorProperty, Scheme.SurfaceContainer);
        public FontAttributes GroupHeaderFontAttributes => GetValue(DataFormView.GroupHeaderFontAttributesProperty, FontAttributes.None);
        public string GroupHeaderFontFamily => GetValue<string>(DataFormView.GroupHeaderFontFamilyProperty, null);
        public double GroupHeaderFontSize => GetValue(DataFormView.GroupHeaderFontSizeProperty, 14d);
        public Thickness GroupHeaderPadding => GetValue(DataFormView.GroupHeaderPaddingProperty, new Thickness(16, 12));
        public Color GroupHeaderTextColor => GetValue(DataFormView.GroupHeaderTextColorProperty, Scheme.Primary);
        public bool IsLastRowSeparatorVisible => GetValue(DataFormView.IsLastRowSeparatorVisibleProperty, false);
        public bool ReserveBottomTextLine => GetValue(DataFormView.ReserveBottomTextLineProperty, false);
        public Color RowSeparatorColor => GetValue(DataFormView.RowSeparatorColorProperty, Scheme.OutlineVariant);
        public double RowSeparatorThickness => GetValue(DataFormView.RowSeparatorThicknessProperty, 1d);
    }
}
