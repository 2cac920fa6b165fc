/*
 * Reusable event data for styling one grid cell. Set loads a row handle, a column, an item getter,
 * and starting colors and fonts from a column appearance. A handler may then overwrite the style
 * properties. ConvertToFont turns the family, size and attributes into a MAUI Font. Clear drops
 * the item getter and the column between uses.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;

namespace DevExpress.Maui.DataGrid {
    public class CustomCellAppearanceEventArgs : EventArgs {
        Func<object?>? getItem;
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public string FieldName { get { return Column.FieldName; } }
        /// <summary>
        /// Calls the getter given to Set on every read, so the item is fetched only when a handler
        /// asks for it.
        /// </summary>
        public object? Item { get { return getItem!.Invoke(); } }
        public Color BackgroundColor { get; set; }
        public Color FontColor { get; set; }
        public double FontSize { get; set; }
        public string? FontFamily { get; set; }
        public FontAttributes FontAttributes { get; set; }
        public TextDecorations TextDecorations { get; set; }

        internal CustomCellAppearanceEventArgs() { }
        internal void Set(GridColumnActualAppearance appearance, int rowHandle, GridColumn column, bool isSelected, Func<object?> getItem) {
            this.getItem = getItem;
            this.RowHandle = rowHandle;
            this.Column = column;
            // A selected cell starts with the selection colors instead of the normal ones; size,
            // family, attributes and decorations are copied the same way in both cases.
            this.BackgroundColor = isSelected ? appearance.SelectionColor : appearance.BackgroundColor;
            this.FontColor = isSelected ? appearance.SelectionFontColor : appearance.FontColor;
            this.FontSize = appearance.FontSize;
            this.FontFamily = appearance.FontFamily;
            this.FontAttributes = appearance.FontAttributes;
            this.TextDecorations = appearance.TextDecorations;
        }
        internal void Clear() {
            getItem = null;
            Column = null!;
        }
        /// <summary>The font the handler's family, size and attributes describe.</summary>
        internal Microsoft.Maui.Font ConvertToFont() {
            return Microsoft.Maui.Font.OfSize(FontFamily, FontSize).WithAttributes(FontAttributes);
        }
    }
}
