/*
 * Resolves the effective look of the data grid. Each public getter hands the base class's GetValue
 * a bindable property and a fallback, so a consumer reads one finished value instead of checking
 * what was set. Grid-wide values come from properties on the grid itself. Group-row and
 * total-summary values come from the appearance objects the grid exposes. The picker members
 * behind the interface return fixed or theme values without reading any property. Theme fallbacks
 * are evaluated on every read, so they follow whatever ThemeManager.Theme is current at that
 * moment.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Implements the picker interface so the grid can supply colors and spacing to picker popups
    /// it hosts. Those members are explicit implementations, so they are reachable only through an
    /// IPickerContainerActualAppearance reference, not through this class's public surface.
    /// </summary>
    public class DataGridViewActualAppearance : Internal.DataGridViewActualAppearanceBase, Core.Internal.IPickerContainerActualAppearance {
        /// <summary>
        /// Internal, so only library code creates it; the owner is passed to the base class, and
        /// Element below is read back from base.Element.
        /// </summary>
        internal DataGridViewActualAppearance(Core.Internal.IAppearanceOwner owner) : base(owner) { }

        /// <summary>
        /// Narrows base.Element to DataGridView with a hard cast, so reading it throws
        /// InvalidCastException if the owner's element is any other type; the group-row and summary
        /// getters below read it on every call.
        /// </summary>
        protected override DataGridView Element { get { return (DataGridView)base.Element; } }
        /// <summary>
        /// Two-argument form: the grid's own property plus a fallback, here the theme's Surface
        /// color fetched fresh on each call.
        /// </summary>
        public Color BackgroundColor { get { return GetValue(VisualElement.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.Surface); } }
        public Color BorderColor { get { return GetValue(DataGridView.BorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Thickness BorderThickness { get { return GetValue(DataGridView.BorderThicknessProperty, Thickness.Zero); } }
        public double FixedColumnSeparatorThickness { get { return GetValue(DataGridView.FixedColumnSeparatorThicknessProperty, 1.0); } }
        public double VerticalLineThickness { get { return GetValue(DataGridView.VerticalLineThicknessProperty, 1.0); } }
        public Color IndicatorColor { get { return GetValue(DataGridView.IndicatorColorProperty, Core.ThemeManager.Theme.Scheme.Primary); } }
        public Color RowDragPreviewShadowColor { get { return GetValue(DataGridView.RowDragPreviewShadowColorProperty, Core.ThemeManager.Theme.Scheme.SurfaceContainer); } }
        public Color FilterIconColor { get { return GetValue(DataGridView.FilterIconColorProperty, Core.ThemeManager.Theme.Scheme.OnSurfaceVariant); } }
        /// <summary>
        /// Three-argument form with the source object first: group-row values are read from
        /// Element.GroupRowAppearance, re-fetched on every call, so replacing that object on the
        /// grid affects the next read.
        /// </summary>
        public Color GroupRowBackgroundColor { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.SurfaceContainerHigh); } }
        public Color GroupRowBorderColor { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.BorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Color GroupRowBottomBorderColor { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.BottomBorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        /// <summary>
        /// The fallback is null rather than a named font, so readers of this value must handle a
        /// null family.
        /// </summary>
        public string GroupRowFontFamily { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.FontFamilyProperty, (string)null); } }
        /// <summary>
        /// Font sizes fall back to Internal.FontSizeDefaultValue.Value(), evaluated on each read
        /// rather than stored here.
        /// </summary>
        public double GroupRowFontSize { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.FontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
        public double GroupRowHorizontalLineThickness { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.HorizontalLineThicknessProperty, 1.0); } }
        /// <summary>
        /// Thickness(14, 12) means 14 on the left and right and 12 on the top and bottom.
        /// </summary>
        public Thickness GroupRowPadding { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.PaddingProperty, new Thickness(14, 12)); } }
        public FontAttributes GroupRowFontAttributes { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.FontAttributesProperty, FontAttributes.None); } }
        public Color GroupRowFontColor { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }
        public TextDecorations GroupRowTextDecorations { get { return GetValue(Element.GroupRowAppearance, GroupRowAppearance.TextDecorationsProperty, TextDecorations.None); } }

        /// <summary>
        /// The total-summary getters mirror the group-row block property for property, with
        /// identical fallbacks, but read from Element.TotalSummaryAppearance.
        /// </summary>
        public Color TotalSummaryBackgroundColor { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.SurfaceContainerHigh); } }
        public Color TotalSummaryBorderColor { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.BorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Color TotalSummaryBottomBorderColor { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.BottomBorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public string TotalSummaryFontFamily { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.FontFamilyProperty, (string)null); } }
        public double TotalSummaryFontSize { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.FontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
        public double TotalSummaryHorizontalLineThickness { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.HorizontalLineThicknessProperty, 1.0); } }
        public Thickness TotalSummaryPadding { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.PaddingProperty, new Thickness(14, 12)); } }
        public FontAttributes TotalSummaryFontAttributes { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.FontAttributesProperty, FontAttributes.None); } }
        public TextDecorations TotalSummaryTextDecorations { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.TextDecorationsProperty, TextDecorations.None); } }
        public Color TotalSummaryFontColor { get { return GetValue(Element.TotalSummaryAppearance, TotalSummaryAppearance.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }

        /// <summary>
        /// Picker members bypass GetValue, so no bindable property on the grid can change them;
        /// Thickness(27, 30, 27, 30) is left, top, right, bottom.
        /// </summary>
        Thickness Core.Internal.IPickerContainerActualAppearance.ButtonPanelPadding { get => new Thickness(27, 30, 27, 30); }
        Thickness Core.Internal.IPickerContainerActualAppearance.ButtonPanelBoxModeNonePadding { get => new Thickness(15, 18, 15, 18); }
        Color Core.Internal.IPickerContainerActualAppearance.PickerPopupBackgroundColor { get => Core.ThemeManager.Theme.Scheme.SurfaceContainerLow; }
        Color Core.Internal.IPickerContainerActualAppearance.PickerTitleColor { get => Core.ThemeManager.Theme.Scheme.OnSurface; }
        Color Core.Internal.IPickerContainerActualAppearance.PickerPageBackgroundColor { get => Core.ThemeManager.Theme.Scheme.Surface; }
        Color Core.Internal.IPickerContainerActualAppearance.PickerBottomSheetBackgroundColor { get => Core.ThemeManager.Theme.Scheme.SurfaceContainerLow; }
        Color Core.Internal.IPickerContainerActualAppearance.PickerItemTextColor { get => Core.ThemeManager.Theme.Scheme.OnSurface; }
        /// <summary>
        /// Thickness(18, 14) gives 18 horizontally and 14 vertically; the item font size below is a
        /// constant 14.
        /// </summary>
        Thickness Core.Internal.IPickerContainerActualAppearance.PickerItemPadding { get => new Thickness(18, 14); }
        double Core.Internal.IPickerContainerActualAppearance.PickerItemFontSize { get => 14; }
        /// <summary>
        /// The selected-item background is OnSurface passed through OverrideAlpha(0.12), so it
        /// tracks the theme while the call sets its alpha.
        /// </summary>
        Color Core.Internal.IPickerContainerActualAppearance.PickerSelectedItemBackgroundColor { get => Core.ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.12); }
        Color Core.Internal.IPickerContainerActualAppearance.PickerSelectedItemTextColor { get => Core.ThemeManager.Theme.Scheme.OnSurface; }
    }
}
