/*
 * Resolves the effective header and cell look of one grid column. Most getters pass GetValue a
 * chain of sources: the column with its own property, then the appearance object exposed by the
 * column's parent (ColumnHeaderAppearance or CellAppearance) with its property, then a fallback.
 * The remaining getters skip the column and start at the shared appearance object. The shared
 * objects are looked up through Element?.Parent on every read, so a change of parent is picked up
 * on the next read. Theme fallbacks are computed per call.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataGrid {
    public class GridColumnActualAppearance : Internal.DataGridViewActualAppearanceBase {
        internal GridColumnActualAppearance(GridColumn owner) : base(owner) { }

        protected override GridColumn Element { get { return (GridColumn)base.Element; } }

        /// <summary>
        /// The null-conditional chain yields null when the column has no Element or no Parent, and
        /// that null is what the getters pass on as their shared source.
        /// </summary>
        ColumnHeaderAppearance HeaderAppearance { get { return Element?.Parent?.ColumnHeaderAppearance; } }
        CellAppearance CellAppearance { get { return Element?.Parent?.CellAppearance; } }

        //Header appearance properties
        public Color HeaderBackgroundColor { get { return GetValue(Element, GridColumn.HeaderBackgroundColorProperty, HeaderAppearance, ColumnHeaderAppearance.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.SurfaceContainerLow); } }
        /// <summary>
        /// Five-argument form: the column and its own property come first, the shared header
        /// appearance and its property next, and the fallback last.
        /// </summary>
        public Color HeaderBorderColor { get { return GetValue(Element, GridColumn.HeaderBorderColorProperty, HeaderAppearance, ColumnHeaderAppearance.BorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Color HeaderBottomBorderColor { get { return GetValue(Element, GridColumn.HeaderBottomBorderColorProperty, HeaderAppearance, ColumnHeaderAppearance.BottomBorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public string HeaderFontFamily { get { return GetValue(Element, GridColumn.HeaderFontFamilyProperty, HeaderAppearance, ColumnHeaderAppearance.FontFamilyProperty, (string)null); } }
        public double HeaderFontSize { get { return GetValue(Element, GridColumn.HeaderFontSizeProperty, HeaderAppearance, ColumnHeaderAppearance.FontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
        public FontAttributes HeaderFontAttributes { get { return GetValue(Element, GridColumn.HeaderFontAttributesProperty, HeaderAppearance, ColumnHeaderAppearance.FontAttributesProperty, FontAttributes.None); } }
        /// <summary>
        /// Thickness(14, 12) gives 14 horizontally and 12 vertically.
        /// </summary>
        public Thickness HeaderPadding { get { return GetValue(Element, GridColumn.HeaderPaddingProperty, HeaderAppearance, ColumnHeaderAppearance.PaddingProperty, new Thickness(14, 12)); } }
        public Color HeaderFontColor { get { return GetValue(Element, GridColumn.HeaderFontColorProperty, HeaderAppearance, ColumnHeaderAppearance.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }
        public TextDecorations HeaderTextDecorations { get { return GetValue(Element, GridColumn.HeaderTextDecorationsProperty, HeaderAppearance, ColumnHeaderAppearance.TextDecorationsProperty, TextDecorations.None); } }
        /// <summary>
        /// No column-level property exists for this value; it is read only through the shared
        /// header appearance, with 1.0 as the fallback.
        /// </summary>
        public double HeaderHorizontalLineThickness { get { return GetValue(HeaderAppearance, ColumnHeaderAppearance.HorizontalLineThicknessProperty, 1.0); } }

        //Cell appearance properties
        public Color BackgroundColor { get { return GetValue(Element, GridColumn.BackgroundColorProperty, CellAppearance, CellAppearance.BackgroundColorProperty, Core.ThemeManager.Theme.Scheme.Surface); } }
        /// <summary>
        /// Among the cell values, only background color and the three paddings name a column-level
        /// source. Borders, checkbox colors, selection, fonts and line thickness are read only from
        /// the parent's CellAppearance, so columns with the same parent see the same values.
        /// </summary>
        public Color BorderColor { get { return GetValue(CellAppearance, CellAppearance.BorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Color BottomBorderColor { get { return GetValue(CellAppearance, CellAppearance.BottomBorderColorProperty, Core.ThemeManager.Theme.Scheme.OutlineVariant); } }
        public Color CheckBoxColor { get { return GetValue(CellAppearance, CellAppearance.CheckBoxColorProperty, Core.ThemeManager.Theme.Scheme.Outline); } }
        public Color CheckedCheckBoxColor { get { return GetValue(CellAppearance, CellAppearance.CheckedCheckBoxColorProperty, Core.ThemeManager.Theme.Scheme.Primary); } }
        /// <summary>
        /// The selection fallback combines two theme colors: Surface is passed to Overlay with
        /// OnSurface after OverrideAlpha(0.08), and this is recomputed on each read.
        /// </summary>
        public Color SelectionColor { get { return GetValue(CellAppearance, CellAppearance.SelectionColorProperty, Core.ThemeManager.Theme.Scheme.Surface.Overlay(Core.ThemeManager.Theme.Scheme.OnSurface.OverrideAlpha(0.08))); } }
        public Color SelectionFontColor { get { return GetValue(CellAppearance, CellAppearance.SelectionFontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }
        public double HorizontalLineThickness { get { return GetValue(CellAppearance, CellAppearance.HorizontalLineThicknessProperty, 1.0); } }
        public double FontSize { get { return GetValue(CellAppearance, CellAppearance.FontSizeProperty, Internal.FontSizeDefaultValue.Value()); } }
        public Color FontColor { get { return GetValue(CellAppearance, CellAppearance.FontColorProperty, Core.ThemeManager.Theme.Scheme.OnSurface); } }
        public string FontFamily { get { return GetValue(CellAppearance, CellAppearance.FontFamilyProperty, (string)null); } }
        public FontAttributes FontAttributes { get { return GetValue(CellAppearance, CellAppearance.FontAttributesProperty, FontAttributes.None); } }
        public TextDecorations TextDecorations { get { return GetValue(CellAppearance, CellAppearance.TextDecorationsProperty, TextDecorations.None); } }
        /// <summary>
        /// Cells default to Thickness(14, 10), slightly less vertical room than the 14, 12 used for
        /// headers and checkbox cells.
        /// </summary>
        public Thickness Padding { get { return GetValue(Element, GridColumn.PaddingProperty, CellAppearance, CellAppearance.PaddingProperty, new Thickness(14, 10)); } }
        /// <summary>
        /// ImagePadding and CheckBoxPadding name the same column-level GridColumn.PaddingProperty
        /// as Padding, differing only in the shared property and fallback; Thickness(4) is 4 on
        /// every side.
        /// </summary>
        public Thickness ImagePadding { get { return GetValue(Element, GridColumn.PaddingProperty, CellAppearance, CellAppearance.ImagePaddingProperty, new Thickness(4)); } }
        public Thickness CheckBoxPadding { get { return GetValue(Element, GridColumn.PaddingProperty, CellAppearance, CellAppearance.CheckBoxPaddingProperty, new Thickness(14, 12)); } }
    }
}
