/*
 * Turns a MAUI DataGridView's columns, appearance, templates and swipe items into the settings
 * objects of the native iOS grid, and releases the disposable parts of those settings afterwards.
 * GetSettings first works out each column's placement and then a layout, which is null for a plain
 * arrangement with one column per row. Both feed the header, row and total summary builders, and
 * each of them walks VisibleColumns in the same order, so index i refers to the same column across
 * all of them. Each cell, header or summary view is either a native provider set up with colors,
 * fonts and insets, or a template-backed provider that calls back into GridViewController to
 * correct layout. UpdateSettings applies the result to a MivaFenView, and DisposeSettings walks
 * the same structure to dispose the template-backed providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Foundation;
using UIKit;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.iOS.Internal;
using DevExpress.iOS.Grid;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;
using Font = Microsoft.Maui.Font;
using Thickness = Microsoft.Maui.Thickness;

namespace DevExpress.Maui.DataGrid.iOS.Internal {
    public class SettingsFactory {
        /// <summary>
        /// Builds the complete settings for the native grid from the MAUI grid. Column settings
        /// must exist before GetLayoutSettings runs, because that call may renumber their rows. The
        /// layout result, which may be null, is then passed to the header, row and total summary
        /// builders, so they all agree on line thickness and bottom-row detection. The same
        /// DataProvider instance is shared by the rows, the group rows and the total summary, and
        /// it is stored in the result so DisposeSettings can dispose it later.
        /// </summary>
        public static MivaFenSettings GetSettings(DataGridView grid, GridViewController gridViewController) {
            // Header providers are added in VisibleColumns order, so provider i matches column
            // settings entry i.
            List<NSObject> headerViewProviders = new List<NSObject>();
            DataProvider dataProvider = new DataProvider(grid);
            var columnSettings = GetColumnSettings(grid);
            var layoutSettings = GetLayoutSettings(grid, columnSettings);
            int maxColumnRow = GetMaxColumnRow(grid);
            for(int i = 0; i < grid.VisibleColumns.Count; i++) {
                var column = grid.VisibleColumns[i];
                headerViewProviders.Add(new MivaFenHeaderViewProvider(GetHeaderViewInfo(column, grid, gridViewController, layoutSettings, maxColumnRow)));
            }
            // The header row's visibility and height are taken from the grid as they are at this
            // moment; a later change needs new settings.
            MivaFenRowHeaderSettings headerSettings = new MivaFenRowHeaderSettings(headerViewProviders.ToArray(), grid.IsColumnHeaderVisible, grid.ColumnHeaderHeight);
            MivaFenRowSettings rowSettings = GetRowSettings(grid, dataProvider, gridViewController, layoutSettings, maxColumnRow);
            MivaFenTotalSummarySettings totalSummarySettings = GetTotalSummarySettings(grid, dataProvider, gridViewController, layoutSettings, maxColumnRow);
            // LayoutSettings is assigned even when it is null. A null value tells the native grid
            // to use the simple row arrangement rather than a layout grid.
            return new MivaFenSettings(rowSettings, columnSettings, headerSettings, totalSummarySettings, dataProvider, grid.AllowCascadeUpdate, grid.AllowCascadeTreeCreation, new GridActionDelegate(grid)) {
                AllowPullToRefresh = grid.IsPullToRefreshEnabled,
                AllowLoadMore = grid.IsLoadMoreEnabled,
                LayoutSettings = layoutSettings
            };
        }
        /// <summary>
        /// Wraps the native view in a new GridViewController, rebuilds all settings and pushes the
        /// grid-level properties onto the native view. The controller is passed to the MAUI grid
        /// only at the end, after the native view already holds settings whose template providers
        /// point back to that same controller.
        /// </summary>
        public static void UpdateSettings(DataGridView formsGrid, MivaFenView nativeGrid) {
            GridViewController gridViewController = new GridViewController(nativeGrid);
            var settings = GetSettings(formsGrid, gridViewController);
            nativeGrid.Settings = settings;
            // The selected row handle is converted to a visible index, because the native grid
            // tracks focus by visible position.
            nativeGrid.FocusedRowIndex = formsGrid.GetRowVisibleIndex(formsGrid.SelectedRowHandle);
            nativeGrid.AllowHorizontalVirtualization = formsGrid.AllowVirtualHorizontalScrolling;
            nativeGrid.ShowFilterRow = formsGrid.ShowAutoFilterRow;
            nativeGrid.FilterRowHeight = formsGrid.AutoFilterRowHeight;
            nativeGrid.ReduceHeightToContent = formsGrid.ReduceHeightToContent;
            // View info such as border, scroll bars and theme is applied after Settings, as a
            // separate step from the row and column settings.
            nativeGrid.UpdateViewInfo(GetGridViewInfo(formsGrid));
            nativeGrid.SetShouldRequestCustomCellViewInfo(formsGrid.ShouldRaiseCustomCellAppearance);
            nativeGrid.BackgroundColor = formsGrid.ActualAppearance.BackgroundColor.ToUIColorDX();
            formsGrid.SetGridView(gridViewController);
        }

        /// <summary>
        /// Returns the largest Row value among the visible columns. With no visible columns the
        /// loop never runs and the result stays int.MinValue. For columns in rows 0, 2 and 1 the
        /// result is 2.
        /// </summary>
        public static int GetMaxColumnRow(DataGridView grid) {
            int maxRow = int.MinValue;
            foreach (var column in grid.VisibleColumns) {
                maxRow = Math.Max(column.Row, maxRow);
            }
            return maxRow;
        }

        /// <summary>
        /// Produces one native column settings entry per visible column, in VisibleColumns order.
        /// Negative Row and Column values are clamped to 0 here. Spans are clipped to the row and
        /// column definitions whenever an advanced layout is set.
        /// </summary>
        public static MivaFenColumnSettings[] GetColumnSettings(DataGridView grid) {
            var settings = new List<MivaFenColumnSettings>();
            for(int i = 0; i < grid.VisibleColumns.Count; i++) {
                var column = grid.VisibleColumns[i];
                // The clamped row is used both for the settings entry and as the start index when
                // the row span is clipped.
                int row = Math.Max(0, column.Row);
                var columnSetting = new MivaFenColumnSettings(column.Width.Value, column.MinWidth, column.MaxWidth, column.Width.IsStar, row, (nint)column.FixedStyle);
                // The definition list is handed over through a lambda. That way
                // AdvancedColumnLayout is read only after GetMaxSpan has checked it for null.
                columnSetting.RowSpan = GetMaxSpan(grid, () => { return grid.AdvancedColumnLayout.RowDefinitions; }, row, column.RowSpan);
                columnSetting.Column = Math.Max(0, column.Column);
                columnSetting.ColumnSpan = GetMaxSpan(grid, () => { return grid.AdvancedColumnLayout.ColumnDefinitions; }, columnSetting.Column, column.ColumnSpan);
                settings.Add(columnSetting);
            }
            return settings.ToArray();
        }
        /// <summary>
        /// Normalizes a span to at least 1 and, with an advanced layout, trims it so that it ends
        /// at the last definition. For example, with 3 row definitions, index 2 and span 3, the
        /// result is Min(3, 5) - 2 = 1. Without an advanced layout, a span of 0 becomes 1 and a
        /// span of 4 stays 4.
        /// </summary>
        static int GetMaxSpan(DataGridView grid, Func<System.Collections.IList> getList, int index, int span) {
            span = Math.Max(1, span);
            if(grid.AdvancedColumnLayout == null)
                return span;
            return Math.Min(getList().Count, index + span) - index;
        }
        /// <summary>
        /// Returns null for the simple case: no advanced layout, every column ending at column 1,
        /// and either no multi-row spans or a total height of one row. Before returning null it
        /// compacts the row numbers in place. Otherwise it builds a layout grid. Columns come from
        /// the column definitions, or else from maxColumn equal star items. Rows come from the row
        /// definitions, or else from maxRow auto-sized items.
        /// </summary>
        public static MivaFenLayoutSettings GetLayoutSettings(DataGridView grid, MivaFenColumnSettings[] columnSettings) {
            int maxColumn = 0, maxRow = 0;
            bool checkColumn = false;
            // Tracks the right and bottom extents of all columns, for example Column 1 +
            // ColumnSpan 2 gives maxColumn 3. checkColumn records whether any column spans more
            // than one row.
            for(int i = 0; i < columnSettings.Length; i++) {
                var columnSetting = columnSettings[i];
                if(columnSetting.RowSpan > 1)
                    checkColumn = true;
                maxColumn = Math.Max(maxColumn, columnSetting.Column + columnSetting.ColumnSpan);
                maxRow = Math.Max(maxRow, columnSetting.Row + columnSetting.RowSpan);
            }
            // With no visible columns maxColumn stays 0, so this branch is skipped and a layout
            // with empty column and row arrays is returned.
            if(grid.AdvancedColumnLayout == null && maxColumn == 1) {
                if(!checkColumn || maxRow == 1) {
                    ValidateRowSettings(columnSettings);
                    return null;
                }
            }
            var layouts = new List<MivaFenLayoutItem>();
            // Definitions are used only when there is at least one. An advanced layout with an
            // empty ColumnDefinitions list falls back to equal star columns sized from the column
            // settings.
            if(grid.AdvancedColumnLayout != null && grid.AdvancedColumnLayout.ColumnDefinitions.Count > 0) {
                foreach(var def in grid.AdvancedColumnLayout.ColumnDefinitions) {
                    layouts.Add(new MivaFenLayoutItem(def.Width.Value, 0d, double.MaxValue, def.Width.IsStar, false, 0L));
                }
            }
            else {
                for(int i = 0; i < maxColumn; i++) {
                    // Each fallback column is a star item with weight 1, so the available width is
                    // split evenly between them.
                    layouts.Add(new MivaFenLayoutItem(1d, 0d, double.MaxValue, true, false, 0L));
                }
            }
            var rows = new List<MivaFenLayoutItem>();
            if(grid.AdvancedColumnLayout != null && grid.AdvancedColumnLayout.RowDefinitions.Count > 0) {
                foreach(var def in grid.AdvancedColumnLayout.RowDefinitions) {
                    rows.Add(new MivaFenLayoutItem(def.Height.Value, 0d, double.MaxValue, def.Height.IsStar, def.Height.IsAuto, 0L));
                }
            }
            else {
                for(int i = 0; i < maxRow; i++) {
                    // Each fallback row is auto-sized and not a star row, so row heights follow
                    // their content.
                    rows.Add(new MivaFenLayoutItem(1d, 0d, double.MaxValue, false, true, 0L));
                }
            }
            return new MivaFenLayoutSettings(layouts.ToArray(), rows.ToArray());
        }
        /// <summary>
        /// Renumbers the rows in the settings to consecutive indices in ascending order. For
        /// example, rows 0, 2, 2 and 5 become 0, 1, 1 and 2. Only the native settings objects are
        /// changed; the MAUI columns keep their Row values.
        /// </summary>
        static void ValidateRowSettings(MivaFenColumnSettings[] columnSettings) {
            var rows = new HashSet<int>();
            foreach(var setting in columnSettings) {
                if(!rows.Contains(setting.Row)) {
                    rows.Add(setting.Row);
                }
            }
            var rowArray = rows.ToList();
            // Sorting before the IndexOf lookup keeps the original top-to-bottom order of the
            // rows.
            rowArray.Sort();
            foreach(var setting in columnSettings) {
                setting.Row = rowArray.IndexOf(setting.Row);
            }
        }
        /// <summary>
        /// Builds the settings for data rows and group rows. They are one cell view info per
        /// visible column, swipe button settings for each swipe item, and the group row provider.
        /// Row drag and drop preview providers are created only when their templates are set. The
        /// full-swipe flags are computed twice, once for the row view provider and once for the row
        /// settings.
        /// </summary>
        public static MivaFenRowSettings GetRowSettings(DataGridView grid, DataProvider dataProvider, GridViewController gridViewController, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            List<MivaFenCellViewInfo> columnViewInfo = new List<MivaFenCellViewInfo>();
            for(int i = 0; i < grid.VisibleColumns.Count; i++) {
                var column = grid.VisibleColumns[i];
                columnViewInfo.Add(GetCellViewInfo(column, grid, dataProvider, gridViewController, layoutSettings, maxColumnRow));
            }
            // The array is sized from the start and end item counts, and the loop fills it in the
            // order of grid.SwipeItems.
            var startSwipeItemsSettings = new MivaFenRowSwipeButtonSettings[grid.StartSwipeItems.Count + grid.EndSwipeItems.Count];
            int index = 0;
            foreach(var swipeItem in grid.SwipeItems) {
                MivaFenSwipeButtonViewInfo viewInfo = new MivaFenSwipeButtonViewInfo();
                UpdateSwipeItemViewInfoProperties(viewInfo, swipeItem);
                viewInfo.Width = swipeItem.ActualAppearance.Width;
                NSObject viewProvider = null;
                // The native provider starts with the caption only; the image is attached just
                // below, possibly later.
                var nativeSwipeViewProvider = new MivaFenRowSwipeButtonViewProvider(viewInfo) {
                    Caption = (NSString)swipeItem.Caption
                };
                
                // If the image conversion has already finished successfully, the image is set at
                // once. Otherwise a continuation sets it when the task finishes. A faulted or
                // canceled conversion leaves the button without an image, and a result that is not
                // a UIImage is ignored as well.
                var task = swipeItem.Image.ToPlatformImageAsync();
                if (task.IsCompleted && !task.IsFaulted && !task.IsCanceled) {
                    if (task.Result is UIImage image) {
                        nativeSwipeViewProvider.Image = image;
                    }
                } else {
                    task.ContinueWith(t => {
                        if (t.IsFaulted || t.IsCanceled) {
                            return;
                        }
                        if(t.Result is UIImage image) {
                            nativeSwipeViewProvider.Image = image;
                        }
                    });
                }
                // An item's own Template takes precedence over the grid's SwipeItemTemplate. With
                // either one, the native provider is wrapped, so that the templated content has
                // access to it and to the layout-correction callback.
                if((swipeItem.Template ?? grid.SwipeItemTemplate) != null) {
                    viewProvider = new SwipeItemContentViewProvider(grid, swipeItem, nativeSwipeViewProvider, gridViewController.CorrectItemsLayout);
                }
                else {
                    viewProvider = nativeSwipeViewProvider;
                }
                // Location is passed as its integer value together with the caption, the view info
                // and the execute delegate. The provider is the template wrapper or the bare
                // native provider, whichever was chosen above.
                startSwipeItemsSettings[index] = new MivaFenRowSwipeButtonSettings((int)swipeItem.Location, (NSString)swipeItem.Caption, viewInfo, swipeItem.ExecuteDelegate, viewProvider);
                index++;
            }
            NSObject groupRowViewProvider = GetGroupRowViewProvider(grid, dataProvider, gridViewController);
            MivaFenRowViewProvider rowViewProvider = new MivaFenRowViewProvider(columnViewInfo.ToArray(), startSwipeItemsSettings, GetAllowedFullSwipeTypes(grid));
            NSObject dragPreviewViewProvider = null;
            if(grid.RowDragPreviewTemplate != null) {
                // Preview providers are created without a native inner provider (null) and render
                // only the template.
                dragPreviewViewProvider = new RowPreviewViewProvider(grid, null, grid.RowDragPreviewTemplate);
            }
            NSObject dropPreviewViewProvider = null;
            if(grid.RowDropPreviewTemplate != null) {
                dropPreviewViewProvider = new RowPreviewViewProvider(grid, null, grid.RowDropPreviewTemplate);
            }
            return new MivaFenRowSettings(rowViewProvider, groupRowViewProvider, dragPreviewViewProvider, dropPreviewViewProvider, grid.RowHeight, grid.GroupRowHeight, startSwipeItemsSettings, GetAllowedFullSwipeTypes(grid));
        }
        /// <summary>
        /// Builds the group row provider around one view info, which is shared by the group row,
        /// its value provider and its summary provider. When GroupRowTemplate is set, the native
        /// content provider is wrapped in a GroupRowViewProvider. DisposeGroupViewProviders relies
        /// on exactly this structure when it unwraps the content.
        /// </summary>
        static MivaFenGroupRowViewProvider GetGroupRowViewProvider(DataGridView grid, NSObject dataProvider, GridViewController gridViewController) {
            MivaFenGroupRowViewInfo viewInfo = new MivaFenGroupRowViewInfo();
            UpdateGroupRowViewInfoProperties(grid, viewInfo);
            MivaFenGroupRowContentViewProvider groupRowContentViewProvider = GetGroupRowContentViewProvider(grid, dataProvider, viewInfo, gridViewController);
            NSObject finalGroupRowViewProvider;
            if(grid.GroupRowTemplate != null) {
                finalGroupRowViewProvider = new GroupRowViewProvider(grid, groupRowContentViewProvider, gridViewController.CorrectItemsLayout);
            }
            else {
                finalGroupRowViewProvider = groupRowContentViewProvider;
            }
            return new MivaFenGroupRowViewProvider(finalGroupRowViewProvider, viewInfo);
        }
        /// <summary>
        /// Wraps the native group value and group summary providers in MAUI-side providers
        /// unconditionally, unlike the group row itself. The value wrapper receives
        /// CorrectItemsLayout and the summary wrapper receives CorrectItemsLayoutAction.
        /// </summary>
        static MivaFenGroupRowContentViewProvider GetGroupRowContentViewProvider(DataGridView grid, NSObject dataProvider, MivaFenGroupRowViewInfo groupRowViewInfo, GridViewController gridViewController) {
            MivaFenGroupValueViewProvider groupValueViewProvider = new MivaFenGroupValueViewProvider(dataProvider, groupRowViewInfo);
            GroupValueViewProvider finalGroupValueViewProvider = new GroupValueViewProvider(grid, groupValueViewProvider, gridViewController.CorrectItemsLayout);
            MivaFenGroupSummaryViewProvider groupSummaryViewProvider = new MivaFenGroupSummaryViewProvider(dataProvider, groupRowViewInfo);
            GroupRowSummaryViewProvider finalGroupSummaryViewProvider = new GroupRowSummaryViewProvider(grid, groupSummaryViewProvider, gridViewController.CorrectItemsLayoutAction);
            return new MivaFenGroupRowContentViewProvider(dataProvider, groupRowViewInfo, finalGroupValueViewProvider, finalGroupSummaryViewProvider);
        }


        /// <summary>
        /// Encodes FullSwipeMode as bit flags for the native grid: 1 for Start and 2 for End. Both
        /// together give 3, and neither gives 0.
        /// </summary>
        static int GetAllowedFullSwipeTypes(DataGridView grid) {
            int types = 0;
            if(grid.FullSwipeMode.HasFlag(FullSwipeMode.Start)) {
                types |= 1;
            }
            if(grid.FullSwipeMode.HasFlag(FullSwipeMode.End)) {
                types |= 2;
            }
            return types;
        }
        /// <summary>
        /// Encodes scroll bar visibility as bit flags: 1 for horizontal and 2 for vertical. Both
        /// visible gives 3.
        /// </summary>
        static int GetScrollBarVisibility(DataGridView grid) {
            int result = 0;
            if(grid.IsHorizontalScrollBarVisible) {
                result |= 1;
            }
            if(grid.IsVerticalScrollBarVisible) {
                result |= 2;
            }
            return result;
        }
        /// <summary>
        /// Picks the cell provider by column type, and the order of the checks matters. A
        /// TemplateColumn is checked first and gets a CellViewProvider that wraps an edit provider;
        /// a null updateLayout is replaced with a no-op. ComboBoxColumn is kept out of the picker
        /// branch and falls through to the default edit provider, as does every column type not
        /// listed.
        /// </summary>
        internal static NSObject GetCellViewProvider(DataGridView grid, IDXGridCellDataProvider dataProvider, DevExpress.Maui.DataGrid.Internal.ICellDataProvider cellDataProvider, GridColumn column, Thickness padding, Action<int> updateLayout) {
            if(column is TemplateColumn templateColumn) {
                var editViewProvider = new XamarinEditViewProvider(dataProvider, cellDataProvider, grid, column);
                return new CellViewProvider(grid, cellDataProvider, templateColumn, editViewProvider, updateLayout ?? ((_) => { }));
            }
            if(column is CheckBoxColumn checkBoxColumn) {
                return new CheckEditViewProvider(dataProvider, grid, checkBoxColumn);
            }
            if(column is ImageColumn) {
                return new MivaFenImageColumnViewProvider(new NSString(column.FieldName), dataProvider);
            }
            if(column is PickerColumn pickerColumn && !(column is ComboBoxColumn)) {
                var cellProvider = new PickerDataProvider(pickerColumn);
                return new MivaFenPickerColumnViewProvider(new NSString(column.FieldName), dataProvider, cellProvider);
            }
            return new XamarinEditViewProvider(dataProvider, cellDataProvider, grid, column);
        }
        /// <summary>
        /// Sets the prefix, suffix and affix styling only on native text column providers. Any
        /// other provider, including a CellViewProvider wrapper, is left unchanged.
        /// </summary>
        internal static void ApplyAdditionalTextSettings(DataGridView grid, NSObject viewProvider, string prefixText, string suffixText, 
            string affixFontFamily, double affixFontSize, FontAttributes affixFontAttributes, Color affixTextColor, double affixIndent) {
            if(viewProvider is MivaFenTextColumnViewProvider viewProviderBase) {
                var affixfont = Font.OfSize(affixFontFamily, affixFontSize).WithAttributes(affixFontAttributes);
                viewProviderBase.PrefixText = ValueConverter.ToNSString(prefixText);
                viewProviderBase.SuffixText = ValueConverter.ToNSString(suffixText);
                viewProviderBase.AffixFont = affixfont.ConvertToUIFont(grid);
                viewProviderBase.AffixTextColor = affixTextColor.ToUIColorDX();
                viewProviderBase.AffixIndent = (nfloat)affixIndent;
            }
        }
        /// <summary>
        /// Applies the column's text appearance to a text provider. A CellViewProvider is first
        /// unwrapped to its native provider, so template columns with a native text provider inside
        /// are styled as well. Providers that are not text providers are ignored.
        /// </summary>
        internal static void ApplyTextSettings(DataGridView grid, GridColumn column, NSObject viewProvider, TextAlignment textAlignment, LineBreakMode lineBreakMode, bool showFilterIcon) {
            if(viewProvider is CellViewProvider cellViewProvider) {
                viewProvider = (NSObject)cellViewProvider.NativeViewProvider;
            }
            var appearance = column.ActualAppearance;
            var viewProviderBase = viewProvider as MivaFenTextColumnViewProvider;
            if(viewProviderBase != null) {
                viewProviderBase.TextAlignment = (UITextAlignment)textAlignment;
                viewProviderBase.TextColor = appearance.FontColor.ToUIColorDX();
                viewProviderBase.SelectionTextColor = appearance.SelectionFontColor.ToUIColorDX();
                viewProviderBase.LineBreakMode = GetLineBreakMode(lineBreakMode);
                // The insets come from the column appearance's Padding. GetCellViewInfo sets
                // separate view info insets for image, check box and template columns.
                viewProviderBase.EdgeInsets = appearance.Padding.ToUIEdgeInsets();
                viewProviderBase.FilterIconColor = grid.ActualAppearance.FilterIconColor.ToUIColorDX();
                viewProviderBase.ShowFilterIcon = showFilterIcon;
            }
            // For text columns the font and text color are then overridden with the column's own
            // resolved values, so TextColor set above is replaced for them.
            if(viewProviderBase is { }) {
                if(column is TextColumnBase textColumn) {
                    var font = Font.OfSize(textColumn.GetActualFontFamily(), textColumn.GetActuaFontSize()).WithAttributes(textColumn.GetActualFontAttributes());
                    viewProviderBase.Font = font.ConvertToUIFont(grid); 
                    viewProviderBase.TextColor = textColumn.GetActuaFontColor().ToUIColorDX();
                }
            }
        }
        /// <summary>
        /// Styles a text provider entirely from explicit values rather than from a column. It
        /// unwraps CellViewProvider the same way as the other overload. When thickness is left at
        /// its default, all insets are zero.
        /// </summary>
        internal static void ApplyTextSettings(DataGridView grid, NSObject viewProvider, TextAlignment textAlignment,
            string fontFamily, double fontSize, FontAttributes fontAttributes, Color fontColor,
            Color selectionFontColor, LineBreakMode lineBreakMode, TextDecorations textDecorations, bool showFilterIcon, Color filterIconColor = null, Thickness thickness = default) {
            if(viewProvider is CellViewProvider cellViewProvider) {
                viewProvider = (NSObject)cellViewProvider.NativeViewProvider;
            }
            if(viewProvider is MivaFenTextColumnViewProvider textViewProvider) {
                var font = Font.OfSize(fontFamily, fontSize).WithAttributes(fontAttributes);
                textViewProvider.Font = font.ConvertToUIFont(grid);
                textViewProvider.TextAlignment = (UITextAlignment)textAlignment;
                textViewProvider.TextColor = fontColor.ToUIColorDX();
                textViewProvider.SelectionTextColor = selectionFontColor.ToUIColorDX();
                textViewProvider.LineBreakMode = GetLineBreakMode(lineBreakMode);
                textViewProvider.TextDecorations = (nint)textDecorations;
                textViewProvider.EdgeInsets = thickness.ToUIEdgeInsets();
                textViewProvider.FilterIconColor = filterIconColor.ToUIColorDX();
                textViewProvider.ShowFilterIcon = showFilterIcon;
            }
        }
        /// <summary>
        /// Applies the check box colors only when the provider is a native switch provider; for
        /// every other provider the call does nothing.
        /// </summary>
        internal static void ApplySwitchSettings(NSObject viewProvider, Color checkBoxColor, Color checkedCheckBoxColor) {
            if(viewProvider is MivaFenSwitchColumnViewProvider switchViewProvider) {
                switchViewProvider.CheckBoxColor = checkBoxColor.ToUIColorDX();
                switchViewProvider.CheckedCheckBoxColor = checkedCheckBoxColor.ToUIColorDX();
            }
        }
        /// <summary>
        /// Builds one total summary view info and one provider per visible column, in
        /// VisibleColumns order, so provider i reads summary i. Line thicknesses from the shared
        /// update are replaced here. Only columns in row 0 get a top line, which separates the
        /// summary from the rows above it, and all other lines are zero.
        /// </summary>
        public static MivaFenTotalSummarySettings GetTotalSummarySettings(DataGridView grid, NSObject dataProvider, GridViewController gridViewController, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var viewInfos = new List<NSObject>();
            var viewProviders = new List<NSObject>();
            for(int i = 0; i < grid.VisibleColumns.Count; i++) {
                var column = grid.VisibleColumns[i];
                MivaFenTotalSummaryItemViewInfo viewInfo = new MivaFenTotalSummaryItemViewInfo();
                UpdateTotalSummaryViewInfoProperties(grid, viewInfo, column, layoutSettings, maxColumnRow);
                viewInfo.LeftLineThickness = 0;
                viewInfo.RightLineThickness = 0;
                viewInfo.BottomLineThickness = 0;
                viewInfo.TopLineThickness = column.Row == 0 ? (float)grid.ActualAppearance.TotalSummaryHorizontalLineThickness : 0;
                
                // Only TextColumn passes its line break mode; other columns keep the view info's
                // existing value.
                if(column is TextColumn textColumn)
                    viewInfo.LineBreakMode = GetLineBreakMode(textColumn.LineBreakMode);
                viewInfos.Add(viewInfo);

                NSObject viewProvider = null;
                var summaryData = grid.GetTotalSummaryModel(i);
                // A column's TotalSummaryTemplate takes precedence over the grid-wide template.
                var template = DevExpress.Maui.Core.Internal.MauiExtensions.SelectTemplate(column.TotalSummaryTemplate ?? grid.TotalSummaryTemplate, summaryData, grid);
                if(template != null) {
                    // The loop index is copied, because a lambda in a for loop would otherwise
                    // capture the single shared i and read its final value when it runs later.
                    int summaryIndex = i;
                    // The template provider refreshes the whole total summary panel through the
                    // controller and re-reads the summary model each time through the copied
                    // index.
                    viewProvider = new ViewProvider(() => gridViewController.UpdateTotalSummaryPanel(grid), grid, () => grid.GetTotalSummaryModel(summaryIndex), template);
                    // Templated content fills the whole cell without insets, so the template
                    // controls its own padding and alignment.
                    viewInfo.EdgeInsets = UIEdgeInsets.Zero;
                    viewInfo.HorizontalContentAlignment = UIControlContentHorizontalAlignment.Fill;
                    viewInfo.VerticalContentAlignment = UIControlContentVerticalAlignment.Fill;
                }
                else {
                    viewProvider = new MivaFenTotalSummaryItemViewProvider(viewInfo, dataProvider, i);
                }
                viewProviders.Add(viewProvider);
            }
            return new MivaFenTotalSummarySettings(grid.IsTotalSummaryVisible, grid.TotalSummaryHeight, viewInfos.ToArray(), viewProviders.ToArray());
        }
        /// <summary>
        /// Creates a cell provider and its view info for one column. The grid itself is passed as
        /// the cell data provider. The provider is styled in this order: switch colors, then affix
        /// text, then main text. Each of these steps affects only the provider types it recognizes.
        /// Afterwards the shared cell properties are applied, and then insets and alignment are
        /// replaced per column type.
        /// </summary>
        static MivaFenCellViewInfo GetCellViewInfo(GridColumn column, DataGridView grid, DataProvider dataProvider, GridViewController gridViewController, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var appearance = column.ActualAppearance;
            var viewProvider = GetCellViewProvider(grid, dataProvider, grid, column, appearance.Padding, gridViewController.CorrectItemsLayout);
            ApplySwitchSettings(viewProvider, appearance.CheckBoxColor, appearance.CheckedCheckBoxColor);
            // Columns that are not text columns pass 0. GetLineBreakMode does not list that value,
            // so it maps to Clip.
            LineBreakMode lineBreakMode = 0;
            if(column is TextColumnBase textColumn) {
                lineBreakMode= textColumn.LineBreakMode;
            }
            if(column is AffixTextColumnBase textColumnWithAffix) {
                var actualAffixFontFamily = textColumnWithAffix.GetActualAffixFontFamily();
                var actualAffixFontAttributes = textColumnWithAffix.GetActualAffixFontAttributes();
                var actualAffixFontColor = textColumnWithAffix.GetActualAffixColor();
                var actualAffixFontSize = textColumnWithAffix.GetActualAffixFontSize();
                ApplyAdditionalTextSettings(grid, viewProvider, 
                    textColumnWithAffix.Prefix, textColumnWithAffix.Suffix, actualAffixFontFamily, actualAffixFontSize, 
                    actualAffixFontAttributes, actualAffixFontColor, textColumnWithAffix.AffixIndent);
            }
            // A column-level ShowFilterIcon wins when it is set; otherwise the grid-level setting
            // applies.
            var showFilterIcon = column.ShowFilterIcon.HasValue ? column.ShowFilterIcon.Value : grid.ShowFilterIcon;
            ApplyTextSettings(grid, column, viewProvider, column.HorizontalContentAlignment, lineBreakMode, showFilterIcon);
            var viewInfo = new MivaFenCellViewInfo() {
                FieldName = (NSString)column.FieldName,
                SelectionBackgroundColor = appearance.SelectionColor.ToUIColorDX(),
                SelectionTextColor = appearance.SelectionFontColor.ToUIColorDX(),
                VerticalContentAlignment = GetVerticalContentAlignment(column.VerticalContentAlignment),
                ViewProvider = viewProvider
            };
            // This call sets EdgeInsets from the column's Padding, so the type-specific insets
            // below must come after it to take effect.
            UpdateCellViewInfoProperties(grid, viewInfo, column, layoutSettings, maxColumnRow);
            if(column is ImageColumn) {
                viewInfo.EdgeInsets = appearance.ImagePadding.ToUIEdgeInsets();
            }
            else if(column is CheckBoxColumn) {
                viewInfo.EdgeInsets = appearance.CheckBoxPadding.ToUIEdgeInsets();
            }
            else if(column is TemplateColumn) {
                // Template cells drop the insets and fill in both directions, leaving layout to
                // the template.
                viewInfo.EdgeInsets = UIEdgeInsets.Zero;
                viewInfo.VerticalContentAlignment = UIControlContentVerticalAlignment.Fill;
                viewInfo.HorizontalContentAlignment = UIControlContentHorizontalAlignment.Fill;
            }
            return viewInfo;
        }
        /// <summary>
        /// Maps MAUI line break modes to UIKit ones. NoWrap and any value not listed become Clip.
        /// </summary>
        static UILineBreakMode GetLineBreakMode(Microsoft.Maui.LineBreakMode lineBreakMode) {
            switch(lineBreakMode) {
                case Microsoft.Maui.LineBreakMode.CharacterWrap: return UILineBreakMode.CharacterWrap;
                case Microsoft.Maui.LineBreakMode.WordWrap: return UILineBreakMode.WordWrap;
                case Microsoft.Maui.LineBreakMode.HeadTruncation: return UILineBreakMode.HeadTruncation;
                case Microsoft.Maui.LineBreakMode.MiddleTruncation: return UILineBreakMode.MiddleTruncation;
                case Microsoft.Maui.LineBreakMode.TailTruncation: return UILineBreakMode.TailTruncation;
                default: return UILineBreakMode.Clip;
            }
        }
        /// <summary>
        /// Start maps to Fill rather than Left, End maps to Right, and every other value, Center
        /// included, maps to Center.
        /// </summary>
        internal static UIControlContentHorizontalAlignment GetHorizontalContentAlignment(TextAlignment textAlignment) {
            switch(textAlignment) {
                case TextAlignment.Start: return UIControlContentHorizontalAlignment.Fill;
                case TextAlignment.End: return UIControlContentHorizontalAlignment.Right;
                default: return UIControlContentHorizontalAlignment.Center;
            }
        }
        /// <summary>
        /// Start maps to Top, End maps to Bottom, and any other value maps to Center.
        /// </summary>
        internal static UIControlContentVerticalAlignment GetVerticalContentAlignment(TextAlignment textAlignment) {
            switch(textAlignment) {
                case TextAlignment.Start: return UIControlContentVerticalAlignment.Top;
                case TextAlignment.End: return UIControlContentVerticalAlignment.Bottom;
                default: return UIControlContentVerticalAlignment.Center;
            }
        }
        /// <summary>
        /// Builds a header's view info from the column's caption, field name and sort order,
        /// attaches a content provider, and then applies the header appearance and line
        /// thicknesses.
        /// </summary>
        public static MivaFenHeaderViewInfo GetHeaderViewInfo(GridColumn column, DataGridView grid, GridViewController gridViewController, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var headerViewInfo = new MivaFenHeaderViewInfo() {
                FieldName = (NSString)column.FieldName,
                Caption = (NSString)column.ActualCaption,
                SortOrder = (int)column.SortOrder
            };
            headerViewInfo.ContentViewProvider = GetHeaderContentViewProvider(column, grid, gridViewController);
            UpdateHeaderViewInfoProperties(grid, headerViewInfo, column, layoutSettings, maxColumnRow);
            return headerViewInfo;
        }
        static NSObject GetHeaderContentViewProvider(GridColumn column, DataGridView grid, GridViewController gridViewController) {
            // A column's HeaderContentTemplate overrides the grid's ColumnHeaderContentTemplate,
            // and the template is selected with the column itself as its data. The template
            // provider refreshes all headers through the controller when it needs a new layout.
            var template = DevExpress.Maui.Core.Internal.MauiExtensions.SelectTemplate(column.HeaderContentTemplate ?? grid.ColumnHeaderContentTemplate, column, grid);
            if(template != null) {
                return new ViewProvider(() => gridViewController.UpdateHeaders(grid), grid, () => column, template);
            }
            else {
                var headerContentViewProvider = new MivaFenHeaderContentViewProvider() {
                    Caption = new NSString(column.ActualCaption),
                    Font = Font.OfSize(column.ActualAppearance.HeaderFontFamily, column.ActualAppearance.HeaderFontSize).WithAttributes(column.ActualAppearance.HeaderFontAttributes).ConvertToUIFont(grid),
                    TextColor = column.ActualAppearance.HeaderFontColor.ToUIColorDX(),
                    TextAlignment = (UITextAlignment)column.HorizontalHeaderAlignment,
                    LineBreakMode = GetLineBreakMode(column.HeaderCaptionLineBreakMode)
                };
                return headerContentViewProvider;
            }
        }
        /// <summary>
        /// Without a layout, a Start-fixed column with a separator gets the fixed separator
        /// thickness. Any other column gets the vertical line thickness only when HasRightColumn
        /// finds a neighbor in the same row. With a layout, the line is dropped at the layout's
        /// right edge. For example, with 3 layout columns, Column 1 with span 2 reaches 3 and gets
        /// 0.
        /// </summary>
        static double GetRightLineThickness(DataGridView grid, GridColumn column, MivaFenLayoutSettings layoutSettings) {
            if(layoutSettings == null) {
                if(column.HasFixedSeparator && column.FixedStyle == FixedStyle.Start) {
                    return grid.ActualAppearance.FixedColumnSeparatorThickness;
                }
                if(!HasRightColumn(grid, column))
                    return 0;
                return grid.ActualAppearance.VerticalLineThickness;
            }
            if(column.Column + column.ColumnSpan >= layoutSettings.ColumnSettings.Length)
                return 0;
            return grid.ActualAppearance.VerticalLineThickness;
        }
        /// <summary>
        /// Without a layout, only an End-fixed column with a separator gets a left line, the fixed
        /// separator thickness. With a layout, every column except those in the first layout column
        /// gets the vertical line thickness.
        /// </summary>
        static double GetLeftLineThickness(DataGridView grid, GridColumn column, MivaFenLayoutSettings layoutSettings) {
            if(layoutSettings == null) {
                if(!column.HasFixedSeparator || column.FixedStyle != FixedStyle.End) {
                    return 0;
                }
                return grid.ActualAppearance.FixedColumnSeparatorThickness;
            }
            if(column.Column <= 0)
                return 0;
            return grid.ActualAppearance.VerticalLineThickness;
        }
        /// <summary>
        /// Top lines exist only in a layout grid and only below row 0. They use the vertical line
        /// thickness, because the appearance offers no separate value here.
        /// </summary>
        static double GetTopLineThickness(DataGridView grid, GridColumn column, MivaFenLayoutSettings layoutSettings) {
            if(layoutSettings == null)
                return 0;
            if(column.Row <= 0)
                return 0;
            return grid.ActualAppearance.VerticalLineThickness;
        }
        /// <summary>
        /// Looks only at the first later visible column with the same Row. That column counts as a
        /// right neighbor, except when the current column is not fixed and the neighbor is fixed to
        /// End. In that case the result is false.
        /// </summary>
        static bool HasRightColumn(DataGridView grid, GridColumn column) {
            int row = column.Row;
            int startIndex = grid.VisibleColumns.ToList().IndexOf(column) + 1;
            for(int i = startIndex; i < grid.VisibleColumns.Count; i++) {
                if(row == grid.VisibleColumns[i].Row) {
                    if(column.FixedStyle == FixedStyle.None && grid.VisibleColumns[i].FixedStyle == FixedStyle.End) break;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Builds the same header providers as GetSettings, one per visible column, into an array
        /// of fixed size.
        /// </summary>
        public static MivaFenRowHeaderSettings GetHeaderSettings(DataGridView grid, GridViewController gridViewController, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var headerViewProviders = new NSObject[grid.VisibleColumns.Count];
            for(int i = 0; i < grid.VisibleColumns.Count; i++) {
                MivaFenHeaderViewProvider viewProvider = new MivaFenHeaderViewProvider(GetHeaderViewInfo(grid.VisibleColumns[i], grid, gridViewController, layoutSettings, maxColumnRow));
                headerViewProviders[i] = viewProvider;
            }
            return new MivaFenRowHeaderSettings(headerViewProviders, grid.IsColumnHeaderVisible, grid.ColumnHeaderHeight);
        }
        /// <summary>
        /// Collects the grid-level view properties: indicator color, scroll bar flags, theme
        /// darkness and drag shadow color. The border color is taken from grid.BorderColor, while
        /// the four border thicknesses come from the appearance.
        /// </summary>
        public static MivaFenViewInfo GetGridViewInfo(DataGridView grid) {
            var viewInfo = new MivaFenViewInfo() {
                TextColor = grid.ActualAppearance.IndicatorColor.ToUIColorDX(),
                ScrollBarVisibility = GetScrollBarVisibility(grid),
                IsDarkTheme = !grid.ActualAppearance.IsLight,
                DragPreviewShadowColor = grid.ActualAppearance.RowDragPreviewShadowColor.ToUIColorDX()
            };
            var border = grid.ActualAppearance.BorderThickness;
            viewInfo.BorderColor = grid.BorderColor.ToUIColorDX();
            viewInfo.TopLineThickness = (float)border.Top;
            viewInfo.BottomLineThickness = (float)border.Bottom;
            viewInfo.LeftLineThickness = (float)border.Left;
            viewInfo.RightLineThickness = (float)border.Right;
            return viewInfo;
        }

        /// <summary>
        /// Releases the settings built by GetSettings. The shared data provider and the action
        /// delegate are disposed directly. The header, group, row and summary parts are each walked
        /// separately, because only some of their providers are MAUI-side objects that need
        /// disposing.
        /// </summary>
        public static void DisposeSettings(MivaFenSettings settings) {
            settings.DataProvider.Dispose();
            settings.GridActionDelegate.Dispose();
            DisposeHeaderSettings(settings.HeaderSettings);
            DisposeGroupViewProviders(settings);
            DisposeRowProviders(settings);
            DisposeTotalSummary(settings);
        }

        /// <summary>
        /// Each header provider is expected to be a MivaFenHeaderViewProvider; only its content
        /// provider is considered, and only a template-backed one is disposed.
        /// </summary>
        static void DisposeHeaderSettings(MivaFenRowHeaderSettings settings) {
            foreach(MivaFenHeaderViewProvider provider in settings.ViewProviders) {
                DisposeViewProviderIfNeeded(provider.ViewInfo.ContentViewProvider);
            }
        }
        /// <summary>
        /// Unwraps the group row content. If it is not the native content provider, it must be the
        /// GroupRowViewProvider created for a GroupRowTemplate. That wrapper is disposed after its
        /// native content has been taken out.
        /// </summary>
        static void DisposeGroupViewProviders(MivaFenSettings settings) {
            var groupRowViewProvider = (MivaFenGroupRowViewProvider)settings.RowSettings.GroupRowViewProvider;
            MivaFenGroupRowContentViewProvider groupRowContentViewProvider = groupRowViewProvider.ContentViewProvider as MivaFenGroupRowContentViewProvider;
            if(groupRowContentViewProvider == null) {
                GroupRowViewProvider contentViewProvider = (GroupRowViewProvider)groupRowViewProvider.ContentViewProvider;
                groupRowContentViewProvider = (MivaFenGroupRowContentViewProvider)contentViewProvider.NativeViewProvider;
                contentViewProvider.Dispose();
            }
            // The value and summary providers are the MAUI-side wrappers created in
            // GetGroupRowContentViewProvider. The summary provider is disposed only if it exists
            // and has not been disposed yet; a null provider makes the check false.
            groupRowContentViewProvider.GroupValueViewProvider.Dispose();
            if(!groupRowContentViewProvider.GroupSummaryViewProvider?.IsDisposed() ?? false) {
                groupRowContentViewProvider.GroupSummaryViewProvider?.Dispose();
            }
            groupRowViewProvider.Dispose();
        }
        /// <summary>
        /// Disposes the template-backed drag and drop previews, swipe button providers and cell
        /// providers. Native providers in the same places are left untouched by
        /// DisposeViewProviderIfNeeded.
        /// </summary>
        static void DisposeRowProviders(MivaFenSettings settings) {
            var rowSettings = settings.RowSettings;
            DisposeViewProviderIfNeeded(rowSettings.DragPreviewProvider);
            DisposeViewProviderIfNeeded(rowSettings.DropPreviewProvider);
            MivaFenRowViewProvider rowViewProvider = (MivaFenRowViewProvider)rowSettings.RowViewProvider;
            foreach(MivaFenRowSwipeButtonSettings button in rowViewProvider.SwipeButtons) {
                DisposeViewProviderIfNeeded(button.ViewProvider);
            }
            foreach(MivaFenCellViewInfo info in rowViewProvider.CellViewInfo) {
                DisposeViewProviderIfNeeded(info.ViewProvider);
            }
        }
        static void DisposeTotalSummary(MivaFenSettings settings) {
            foreach(NSObject viewProvider in settings.TotalSummarySettings.ViewProviders) {
                DisposeViewProviderIfNeeded(viewProvider);
            }
        }
        /// <summary>
        /// Disposes only ViewProviderBase instances. A null or native provider fails the type test
        /// and is skipped.
        /// </summary>
        static void DisposeViewProviderIfNeeded(NSObject viewProvider) {
            if(viewProvider is ViewProviderBase) viewProvider.Dispose();
        }

        /// <summary>
        /// Applies the grid-level group row appearance: font, background, border, padding, bottom
        /// line thickness and text color.
        /// </summary>
        public static void UpdateGroupRowViewInfoProperties(DataGridView grid, MivaFenRowViewInfoBase viewInfo) {
            var appearance = grid.ActualAppearance;
            var groupRowFont = Font.OfSize(appearance.GroupRowFontFamily, appearance.GroupRowFontSize).WithAttributes(appearance.GroupRowFontAttributes);
            viewInfo.Font = groupRowFont.ConvertToUIFont(grid);
            viewInfo.BackgroundColor = appearance.GroupRowBackgroundColor.ToUIColorDX();
            viewInfo.BorderColor = appearance.GroupRowBorderColor.ToUIColorDX();
            viewInfo.EdgeInsets = appearance.GroupRowPadding.ToUIEdgeInsets();
            viewInfo.BottomLineThickness = (float)appearance.GroupRowHorizontalLineThickness;
            viewInfo.TextColor = appearance.GroupRowFontColor.ToUIColorDX();
        }
        /// <summary>
        /// The font is converted relative to the swipe item, not the grid.
        /// </summary>
        public static void UpdateSwipeItemViewInfoProperties(MivaFenViewInfoBase viewInfo, GridSwipeItem swipeItem) {
            var appearance = swipeItem.ActualAppearance;
            viewInfo.BackgroundColor = appearance.BackgroundColor.ToUIColorDX();
            var font = Font.OfSize(appearance.FontFamily, appearance.FontSize).WithAttributes(appearance.FontAttributes);
            viewInfo.Font = font.ConvertToUIFont(swipeItem);
            viewInfo.TextColor = appearance.FontColor.ToUIColorDX();
            viewInfo.TextDecorations = (nint)appearance.TextDecorations;
        }
        /// <summary>
        /// Applies a column's cell appearance and lines to a view info. The column's own
        /// BackgroundColor wins unless it is default. IsDisabled is written only for row 0 columns;
        /// for other rows it keeps whatever value it already has. The line thicknesses depend on
        /// whether a layout exists.
        /// </summary>
        public static void UpdateCellViewInfoProperties(DataGridView grid, MivaFenCellViewInfoBase viewInfo, GridColumn column, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var appearance = column.ActualAppearance;
            var font = Font.OfSize(appearance.FontFamily, appearance.FontSize).WithAttributes(appearance.FontAttributes);
            viewInfo.Font = font.ConvertToUIFont(grid);
            var color = column.BackgroundColor;
            viewInfo.BackgroundColor = color.IsDefault() ? appearance.BackgroundColor.ToUIColorDX() : column.BackgroundColor.ToUIColorDX();
            viewInfo.BorderColor = appearance.BorderColor.ToUIColorDX();
            viewInfo.BottomBorderColor = appearance.BottomBorderColor.ToUIColorDX();
            viewInfo.EdgeInsets = appearance.Padding.ToUIEdgeInsets();
            viewInfo.BottomLineThickness = (float)appearance.HorizontalLineThickness;
            viewInfo.TextColor = appearance.FontColor.ToUIColorDX();
            viewInfo.RightLineThickness = (float)GetRightLineThickness(grid, column, layoutSettings);
            viewInfo.LeftLineThickness = (float)GetLeftLineThickness(grid, column, layoutSettings);
            viewInfo.TopLineThickness = (float)GetTopLineThickness(grid, column, layoutSettings);
            viewInfo.FixedStyle = (nint)column.FixedStyle;
            viewInfo.HorizontalContentAlignment = GetHorizontalContentAlignment(column.HorizontalContentAlignment);
            if(column.Row == 0) { 
                viewInfo.IsDisabled = !column.AllowAutoFilter;
            }
            bool isLastSingleRow, isLastRow;
            // Without a layout, the last row is the one whose number equals the count of distinct
            // rows minus one. For example, columns in rows 0, 0 and 1 give 2 distinct rows, so row
            // 1 is last.
            if(layoutSettings?.ColumnSettings == null) {
                isLastSingleRow = true;
                isLastRow = column.Row == grid.VisibleColumns.GroupBy(c => c.Row).Count() - 1;
            }
            else {
                isLastSingleRow = false;
                isLastRow = false;
            }
            // With a layout, a column is at the bottom when Row + RowSpan reaches the row count,
            // for example row 1 with span 2 of 3 rows. Short-circuiting on isLastSingleRow keeps
            // layoutSettings from being read when it is null.
            viewInfo.BottomColumn = isLastRow || (!isLastSingleRow && column.Row + column.RowSpan == layoutSettings.RowSettings.Length);
        }
        /// <summary>
        /// Mirrors the cell update using the header appearance. The header-specific background
        /// color wins unless it is default. Alignment follows HorizontalHeaderAlignment, and
        /// neither IsDisabled nor BottomColumn is set.
        /// </summary>
        public static void UpdateHeaderViewInfoProperties(DataGridView grid, MivaFenCellViewInfoBase viewInfo, GridColumn column, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var appearance = column.ActualAppearance;
            var font = Font.OfSize(appearance.HeaderFontFamily, appearance.HeaderFontSize).WithAttributes(appearance.HeaderFontAttributes);
            viewInfo.Font = font.ConvertToUIFont(grid);
            var color = column.HeaderBackgroundColor;
            viewInfo.BackgroundColor = color.IsDefault() ? appearance.HeaderBackgroundColor.ToUIColorDX() : column.HeaderBackgroundColor.ToUIColorDX();
            viewInfo.BorderColor = appearance.HeaderBorderColor.ToUIColorDX();
            viewInfo.BottomBorderColor = appearance.HeaderBottomBorderColor.ToUIColorDX();
            viewInfo.EdgeInsets = appearance.HeaderPadding.ToUIEdgeInsets();
            viewInfo.BottomLineThickness = (float)appearance.HeaderHorizontalLineThickness;
            viewInfo.TextColor = appearance.HeaderFontColor.ToUIColorDX();
            viewInfo.RightLineThickness = (float)GetRightLineThickness(grid, column, layoutSettings);
            viewInfo.LeftLineThickness = (float)GetLeftLineThickness(grid, column, layoutSettings);
            viewInfo.TopLineThickness = (float)GetTopLineThickness(grid, column, layoutSettings);
            viewInfo.FixedStyle = (nint)column.FixedStyle;
            viewInfo.HorizontalContentAlignment = GetHorizontalContentAlignment(column.HorizontalHeaderAlignment); 
        }
        /// <summary>
        /// Uses the grid's total summary appearance for every column, not the column's own
        /// appearance. Content is aligned to the top. GetTotalSummarySettings overwrites the line
        /// thicknesses computed here.
        /// </summary>
        public static void UpdateTotalSummaryViewInfoProperties(DataGridView grid, MivaFenCellViewInfoBase viewInfo, GridColumn column, MivaFenLayoutSettings layoutSettings, int maxColumnRow) {
            var appearance = grid.ActualAppearance;
            var font = Font.OfSize(appearance.TotalSummaryFontFamily, appearance.TotalSummaryFontSize).WithAttributes(appearance.TotalSummaryFontAttributes);
            viewInfo.Font = font.ConvertToUIFont(grid);
            viewInfo.BackgroundColor = appearance.TotalSummaryBackgroundColor.ToUIColorDX();
            viewInfo.BorderColor = appearance.TotalSummaryBorderColor.ToUIColorDX();
            viewInfo.BottomBorderColor = appearance.TotalSummaryBottomBorderColor.ToUIColorDX();
            viewInfo.EdgeInsets = appearance.TotalSummaryPadding.ToUIEdgeInsets();
            viewInfo.BottomLineThickness = (float)appearance.TotalSummaryHorizontalLineThickness;
            viewInfo.TextColor = appearance.TotalSummaryFontColor.ToUIColorDX();
            viewInfo.RightLineThickness = (float)GetRightLineThickness(grid, column, layoutSettings);
            viewInfo.LeftLineThickness = (float)GetLeftLineThickness(grid, column, layoutSettings);
            viewInfo.TopLineThickness = (float)GetTopLineThickness(grid, column, layoutSettings);
            viewInfo.FixedStyle = (nint)column.FixedStyle;
            viewInfo.HorizontalContentAlignment = GetHorizontalContentAlignment(column.HorizontalContentAlignment); 
            viewInfo.VerticalContentAlignment = UIControlContentVerticalAlignment.Top; 
        }
    }
}
