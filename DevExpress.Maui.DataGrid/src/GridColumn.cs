/*
 * An abstract, bindable grid column that stores the settings a data grid reads for binding,
 * sorting, grouping, auto-filtering, layout, header and cell appearance, and export. Nearly every
 * property-changed callback ends in RaiseAfterPropertyChanged, which fires the internal
 * AfterPropertyChanged event with the property's name. The static IsPropertyAffects* helpers let a
 * listener sort those names into unbound-field, filter or style changes. ActualCaption is rebuilt
 * from Caption and FieldName at construction and whenever either one changes. Editors come from
 * subclasses through CreateEditor, and edited values flow back either to the parent's edit row or
 * into the column's auto-filter value.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Helpers;
using DevExpress.Maui.Controls;
using static DevExpress.Maui.Core.Internal.IDataGrid;
using DevExpress.Maui.DataGrid.Internal;
using DevExpress.Utils;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// Subclasses supply the editor, its value access and the visitor dispatch. The IColumn
    /// implementation at the end gives a read-only view in which GroupInterval is resolved rather
    /// than raw.
    /// </summary>
    public abstract class GridColumn : BindableObject, IColumn, IAppearanceOwner {
        /// <summary>
        /// Default for ExportMinWidth, in the same units as the other export widths.
        /// </summary>
        const double exportMinWidth = 20d;
        /// <summary>
        /// CreateEditor compares the incoming row handle with this value to decide whether it is
        /// building an auto-filter-row editor or a data-row editor.
        /// </summary>
        const int autoFilterRowHandle = DataGridView.AutoFilterRowHandle;
        /// <summary>
        /// Default for MinWidth. It is internal so other grid code can use the same 50-unit floor.
        /// </summary>
        internal const double minWidth = 50d;
        /// <summary>
        /// Default SortIndex. A negative index is the unsorted starting value that
        /// SortIndexProperty hands out.
        /// </summary>
        internal const int defaultSortIndex = -1;
        internal const int singleModeSortIndex = 1;
        /// <summary>
        /// Backing store for FieldType. The setter compares against it so that OnFieldTypeChanged
        /// runs only on a real change.
        /// </summary>
        System.Type fieldType;

        /// <summary>
        /// Export settings have no property-changed callbacks. Changing them raises no
        /// AfterPropertyChanged, so the grid is not told about them the way it is told about
        /// display settings.
        /// </summary>
        public static readonly BindableProperty AllowExportProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(AllowExport), true);
        public static readonly BindableProperty ExportCellAppearanceProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, ExportBrickAppearance>(nameof(ExportCellAppearance));
        public static readonly BindableProperty ExportColumnHeaderAppearanceProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, ExportBrickAppearance>(nameof(ExportColumnHeaderAppearance));
        public static readonly BindableProperty ExportTotalSummaryAppearanceProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, ExportBrickAppearance>(nameof(ExportTotalSummaryAppearance));
        public bool AllowExport {
            get { return (bool)GetValue(AllowExportProperty); }
            set { SetValue(AllowExportProperty, value); }
        }
        public ExportBrickAppearance ExportCellAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportCellAppearanceProperty); }
            set { SetValue(ExportCellAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportColumnHeaderAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportColumnHeaderAppearanceProperty); }
            set { SetValue(ExportColumnHeaderAppearanceProperty, value); }
        }
        public ExportBrickAppearance ExportTotalSummaryAppearance {
            get { return (ExportBrickAppearance)GetValue(ExportTotalSummaryAppearanceProperty); }
            set { SetValue(ExportTotalSummaryAppearanceProperty, value); }
        }

        /// <summary>
        /// By default the exported column takes a star share of the export width, starting from a
        /// 20-unit minimum and an unbounded maximum.
        /// </summary>
        public static readonly BindableProperty ExportWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, GridLength>(nameof(ExportWidth), GridLength.Star);
        public static readonly BindableProperty ExportMinWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(nameof(ExportMinWidth), exportMinWidth);
        public static readonly BindableProperty ExportMaxWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(nameof(ExportMaxWidth), double.MaxValue);
        public double ExportMaxWidth {
            get { return (double)GetValue(ExportMaxWidthProperty); }
            set { SetValue(ExportMaxWidthProperty, value); }
        }
        public double ExportMinWidth {
            get { return (double)GetValue(ExportMinWidthProperty); }
            set { SetValue(ExportMinWidthProperty, value); }
        }
        /// <summary>
        /// The converter lets XAML give ExportWidth as a string, the same way Width is given below.
        /// </summary>
        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength ExportWidth {
            get { return (GridLength)GetValue(ExportWidthProperty); }
            set { SetValue(ExportWidthProperty, value); }
        }

        /// <summary>
        /// The event-argument objects are created lazily by the internal properties further down
        /// and then reused. Each column keeps at most one instance of each kind.
        /// </summary>
        CustomSortEventArgs customSortEventArgs;
        CustomGroupEventArgs customGroupEventArgs;
        CustomUnboundDataEventArgs customUnboundDataEventArgs;
        CustomGroupDisplayTextEventArgs customGroupDisplayTextEventArgs;
        CustomCellDisplayTextEventArgs customCellDisplayTextEventArgs;

        /// <summary>
        /// The subclass reads the current value out of its editor view. OnValueChanged and
        /// OnEditorValueChanged both depend on this.
        /// </summary>
        internal abstract object GetEditValue(VisualElement editableView);

        internal abstract void OnOpenEditableView(VisualElement editableView);

        /// <summary>
        /// The subclass pushes a value into an existing editor view without recreating it.
        /// </summary>
        internal abstract void UpdateEditableViewContent(VisualElement editableView, object value);

        /// <summary>
        /// Changing either UnboundType or UnboundExpression goes through OnUnboundTypeChanged,
        /// which raises both names. A listener that uses this check therefore reacts twice for one
        /// change.
        /// </summary>
        internal static bool IsPropertyAffectsUnboundFields(string propertyName) {
            return propertyName == UnboundExpressionProperty.PropertyName || propertyName == UnboundTypeProperty.PropertyName;
        }

        /// <summary>
        /// DisplayMember and ValueMember are compared as plain strings because this class declares
        /// no such properties. Any AfterPropertyChanged raised with exactly that text is treated as
        /// a filter change.
        /// </summary>
        internal static bool IsPropertyAffectsFilter(string propertyName) {
            return propertyName == DisplayFormatProperty.PropertyName ||
                propertyName == FieldNameProperty.PropertyName ||
                propertyName == AutoFilterConditionProperty.PropertyName ||
                propertyName == AutoFilterValueProperty.PropertyName ||
                propertyName == AllowAutoFilterProperty.PropertyName ||
                propertyName == FilterModeProperty.PropertyName ||
                propertyName == ImmediateUpdateAutoFilterProperty.PropertyName ||
                propertyName == "DisplayMember" ||
                propertyName == "ValueMember";
        }

        /// <summary>
        /// The font checks use TextColumnBase's property names. Only columns that raise those names
        /// can match them; the header font properties of this class are not in the list.
        /// </summary>
        internal static bool IsPropertyAffectsStyle(string propertyName) {
            return propertyName == PaddingProperty.PropertyName ||
                propertyName == BackgroundColorProperty.PropertyName ||
                propertyName == TextColumnBase.FontColorProperty.PropertyName ||
                propertyName == TextColumnBase.FontSizeProperty.PropertyName ||
                propertyName == TextColumnBase.FontFamilyProperty.PropertyName ||
                propertyName == TextColumnBase.FontAttributesProperty.PropertyName ||
                propertyName == TextColumnBase.TextDecorationsProperty.PropertyName;
        }

        /// <summary>
        /// Setting FieldName recomputes ActualCaption before AfterPropertyChanged fires, so
        /// listeners see the new caption.
        /// </summary>
        public static readonly BindableProperty FieldNameProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(FieldName), string.Empty, propertyChanged: (x, o, n) => ((GridColumn)x).OnFieldNameChanged());
        /// <summary>
        /// Null means the column has no setting of its own, and OnValueChanged then falls back to
        /// the parent grid's flag. The callback is empty, so this property raises no
        /// AfterPropertyChanged.
        /// </summary>
        public static readonly BindableProperty EnableImmediatePostingProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool?>(nameof(EnableImmediatePosting), null, propertyChanged: (x, o, n) => { });
        public static readonly BindableProperty AllowSortProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool?>(nameof(AllowSort), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(AllowSortProperty.PropertyName));
        /// <summary>
        /// TwoWay binding lets the grid write the sort position back to a bound source. The default
        /// of -1 is the unsorted starting value.
        /// </summary>
        public static readonly BindableProperty SortIndexProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(nameof(SortIndex), defaultSortIndex, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(SortIndexProperty.PropertyName));
        public static readonly BindableProperty SortOrderProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataSortOrder>(nameof(SortOrder), DataSortOrder.None, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(SortOrderProperty.PropertyName));
        /// <summary>
        /// The defaultValueCreator asks the instance's virtual GetDefaultSortMode, so a subclass
        /// can change the starting sort mode without setting the property.
        /// </summary>
        public static readonly BindableProperty SortModeProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataSortMode>(nameof(SortMode), DataSortMode.Single, defaultValueCreator: (x) => ((GridColumn)x).GetDefaultSortMode(), propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(SortModeProperty.PropertyName));
        /// <summary>
        /// TwoWay binding lets grouping that the grid applies flow back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsGroupedProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(IsGrouped), false, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(IsGroupedProperty.PropertyName));
        public static readonly BindableProperty GroupIntervalProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataGroupInterval>(nameof(GroupInterval), DataGroupInterval.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(GroupIntervalProperty.PropertyName));
        /// <summary>
        /// Both the unbound type and the expression route to OnUnboundTypeChanged, so a change to
        /// either one raises both property names.
        /// </summary>
        public static readonly BindableProperty UnboundTypeProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, UnboundDataType>(nameof(UnboundType), UnboundDataType.Default, propertyChanged: (x, o, n) => ((GridColumn)x).OnUnboundTypeChanged());
        public static readonly BindableProperty UnboundExpressionProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(UnboundExpression), string.Empty, propertyChanged: (x, o, n) => ((GridColumn)x).OnUnboundTypeChanged());
        /// <summary>
        /// Grouping permission is protected, so only subclasses can set or expose it.
        /// </summary>
        protected static readonly BindableProperty AllowGroupProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DefaultBoolean>(nameof(AllowGroup), DefaultBoolean.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(AllowGroupProperty.PropertyName));
        public static readonly BindableProperty IsVisibleProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(IsVisible), true, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(IsVisibleProperty.PropertyName));
        public static readonly BindableProperty IsReadOnlyProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(IsReadOnly), false, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(IsReadOnlyProperty.PropertyName));

        public static readonly BindableProperty CaptionProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(Caption), string.Empty, propertyChanged: (x, o, n) => ((GridColumn)x).OnCaptionChanged(o, n));
        /// <summary>
        /// The starting display format comes from the virtual GetDefaultDisplayText, so a subclass
        /// can give its column type a default format string.
        /// </summary>
        public static readonly BindableProperty DisplayFormatProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(DisplayFormat), string.Empty, defaultValueCreator: (x) => ((GridColumn)x).GetDefaultDisplayText(), propertyChanged: (x, o, n) => ((GridColumn)x).OnDisplayFormatChanged());
        /// <summary>
        /// There is no change callback here, so editing EditFormCaption raises no
        /// AfterPropertyChanged.
        /// </summary>
        public static readonly BindableProperty EditFormCaptionProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(EditFormCaption), string.Empty);
        /// <summary>
        /// A null default, as opposed to an empty string, is how this property reads when nothing
        /// has been set.
        /// </summary>
        public static readonly BindableProperty GroupCaptionDisplayFormatProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(GroupCaptionDisplayFormat), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(GroupCaptionDisplayFormatProperty.PropertyName));
        public static readonly BindableProperty AllowAutoFilterProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(AllowAutoFilter), true, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(AllowAutoFilterProperty.PropertyName));
        public static readonly BindableProperty ImmediateUpdateAutoFilterProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool>(nameof(ImmediateUpdateAutoFilter), true, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(ImmediateUpdateAutoFilterProperty.PropertyName));
        public static readonly BindableProperty AutoFilterConditionProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataFilterCondition>(nameof(AutoFilterCondition), DataFilterCondition.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(AutoFilterConditionProperty.PropertyName));
        /// <summary>
        /// TwoWay, because ApplyAutoFilterValue writes typed filter text here and a bound source
        /// can pick it up.
        /// </summary>
        public static readonly BindableProperty AutoFilterValueProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, object>(nameof(AutoFilterValue), null, BindingMode.TwoWay, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(AutoFilterValueProperty.PropertyName));
        public static readonly BindableProperty FilterModeProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataFilterMode>(nameof(FilterMode), DataFilterMode.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(FilterModeProperty.PropertyName));
        /// <summary>
        /// The filter icon setting is nullable; null means no explicit setting on the column.
        /// </summary>
        public static readonly BindableProperty ShowFilterIconProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, bool?>(nameof(ShowFilterIcon), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(ShowFilterIconProperty.PropertyName));

        /// <summary>
        /// Row, Column and their spans place the column in a multi-row cell layout. The defaults
        /// put it in the first row and column, spanning one of each.
        /// </summary>
        public static readonly BindableProperty RowProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(nameof(Row), 0, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(RowProperty.PropertyName));
        public static readonly BindableProperty RowSpanProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(nameof(RowSpan), 1, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(RowSpanProperty.PropertyName));
        public static readonly BindableProperty ColumnProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(nameof(Column), 0, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(ColumnProperty.PropertyName));
        public static readonly BindableProperty ColumnSpanProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, int>(nameof(ColumnSpan), 1, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(ColumnSpanProperty.PropertyName));
        /// <summary>
        /// Width defaults to one star, so auto-sized columns share the space evenly, limited by
        /// MinWidth 50 and MaxWidth double.MaxValue.
        /// </summary>
        public static readonly BindableProperty WidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, GridLength>(nameof(Width), new GridLength(1, GridUnitType.Star), propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(WidthProperty.PropertyName));
        public static readonly BindableProperty MinWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(nameof(MinWidth), minWidth, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(MinWidthProperty.PropertyName));
        public static readonly BindableProperty MaxWidthProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(nameof(MaxWidth), double.MaxValue, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(MaxWidthProperty.PropertyName));
        public static readonly BindableProperty FixedStyleProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, FixedStyle>(nameof(FixedStyle), FixedStyle.None, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(FixedStyleProperty.PropertyName));

        /// <summary>
        /// The literal defaults in these four alignment properties are overridden by their
        /// defaultValueCreators, which call virtual methods on the column. The virtual results
        /// decide the starting values.
        /// </summary>
        public static readonly BindableProperty HorizontalHeaderAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, TextAlignment>(nameof(HorizontalHeaderAlignment), TextAlignment.Center, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HorizontalHeaderAlignmentProperty.PropertyName), defaultValueCreator: (x) => ((GridColumn)x).GetDefaultHorizontalHeaderAlignment());
        public static readonly BindableProperty HorizontalContentAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, TextAlignment>(nameof(HorizontalContentAlignment), TextAlignment.Start, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HorizontalContentAlignmentProperty.PropertyName), defaultValueCreator: (x) => ((GridColumn)x).GetDefaultHorizontalContentAlignment());
        public static readonly BindableProperty VerticalContentAlignmentProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, TextAlignment>(nameof(VerticalContentAlignment), TextAlignment.Center, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(VerticalContentAlignmentProperty.PropertyName), defaultValueCreator: (x) => ((GridColumn)x).GetDefaultVerticalContentAlignment());
        public static readonly BindableProperty HeaderCaptionLineBreakModeProperty = BindingUtils.Instance.CreateBindableProperty<GridColumn, LineBreakMode>(nameof(HeaderCaptionLineBreakMode), LineBreakMode.WordWrap, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderCaptionLineBreakModeProperty.PropertyName));

        public static readonly BindableProperty PaddingProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Thickness>(nameof(Padding), new Thickness(-1d), propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(PaddingProperty.PropertyName));
        public static readonly BindableProperty HeaderPaddingProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Thickness>(nameof(HeaderPadding), new Thickness(-1d), propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderPaddingProperty.PropertyName));
        /// <summary>
        /// Colors default to DXColor.Default rather than a concrete color.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(nameof(BackgroundColor), DXColor.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(BackgroundColorProperty.PropertyName));

        public static readonly BindableProperty HeaderBackgroundColorProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(nameof(HeaderBackgroundColor), DXColor.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderBackgroundColorProperty.PropertyName));
        public static readonly BindableProperty HeaderBorderColorProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(nameof(HeaderBorderColor), DXColor.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderBorderColorProperty.PropertyName));
        public static readonly BindableProperty HeaderBottomBorderColorProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(nameof(HeaderBottomBorderColor), DXColor.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderBottomBorderColorProperty.PropertyName));
        public static readonly BindableProperty HeaderFontColorProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, Color>(nameof(HeaderFontColor), DXColor.Default, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderFontColorProperty.PropertyName));
        /// <summary>
        /// The header font size starts at 0d. The converter on HeaderFontSize also accepts named
        /// sizes from XAML.
        /// </summary>
        public static readonly BindableProperty HeaderFontSizeProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, double>(nameof(HeaderFontSize), 0d, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderFontSizeProperty.PropertyName));
        public static readonly BindableProperty HeaderTextDecorationsProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, TextDecorations>(nameof(HeaderTextDecorations), TextDecorations.None, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderTextDecorationsProperty.PropertyName));
        public static readonly BindableProperty HeaderFontFamilyProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, string>(nameof(HeaderFontFamily), string.Empty, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderFontFamilyProperty.PropertyName));
        public static readonly BindableProperty HeaderFontAttributesProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, FontAttributes>(nameof(HeaderFontAttributes), FontAttributes.None, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderFontAttributesProperty.PropertyName));

        /// <summary>
        /// The templates default to null, which leaves the header, group caption and total summary
        /// without a custom template.
        /// </summary>
        public static readonly BindableProperty HeaderContentTemplateProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataTemplate>(nameof(HeaderContentTemplate), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(HeaderContentTemplateProperty.PropertyName));
        public static readonly BindableProperty GroupCaptionTemplateProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataTemplate>(nameof(GroupCaptionTemplate), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(GroupCaptionTemplateProperty.PropertyName));
        public static readonly BindableProperty TotalSummaryTemplateProperty =
            BindingUtils.Instance.CreateBindableProperty<GridColumn, DataTemplate>(nameof(TotalSummaryTemplate), null, propertyChanged: (x, o, n) => ((GridColumn)x).RaiseAfterPropertyChanged(TotalSummaryTemplateProperty.PropertyName));

        /// <summary>
        /// ActualAppearance is created first. UpdateActualCaption then runs while Caption and
        /// FieldName are still empty, so ActualCaption starts as an empty string and a
        /// PropertyChanged notification for it fires during construction.
        /// </summary>
        public GridColumn() {
            ActualAppearance = new GridColumnActualAppearance(this);
            UpdateActualCaption();
        }
        public string FieldName {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }
        public bool? EnableImmediatePosting {
            get { return (bool?)GetValue(EnableImmediatePostingProperty); }
            set { SetValue(EnableImmediatePostingProperty, value); }
        }
        public bool? AllowSort {
            get { return (bool?)GetValue(AllowSortProperty); }
            set { SetValue(AllowSortProperty, value); }
        }
        public int SortIndex {
            get { return (int)GetValue(SortIndexProperty); }
            set { SetValue(SortIndexProperty, value); }
        }
        public DataSortOrder SortOrder {
            get { return (DataSortOrder)GetValue(SortOrderProperty); }
            set { SetValue(SortOrderProperty, value); }
        }
        public DataSortMode SortMode {
            get { return (DataSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }
        public bool IsGrouped {
            get { return (bool)GetValue(IsGroupedProperty); }
            set { SetValue(IsGroupedProperty, value); }
        }
        public DataGroupInterval GroupInterval {
            get { return (DataGroupInterval)GetValue(GroupIntervalProperty); }
            set { SetValue(GroupIntervalProperty, value); }
        }
        public UnboundDataType UnboundType {
            get { return (UnboundDataType)GetValue(UnboundTypeProperty); }
            set { SetValue(UnboundTypeProperty, value); }
        }
        public string UnboundExpression {
            get { return (string)GetValue(UnboundExpressionProperty); }
            set { SetValue(UnboundExpressionProperty, value); }
        }
        protected DefaultBoolean AllowGroup {
            get { return (DefaultBoolean)GetValue(AllowGroupProperty); }
            set { SetValue(AllowGroupProperty, value); }
        }
        public bool IsVisible {
            get { return (bool)GetValue(IsVisibleProperty); }
            set { SetValue(IsVisibleProperty, value); }
        }
        public bool IsReadOnly {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        public string Caption {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }
        public string EditFormCaption {
            get { return (string)GetValue(EditFormCaptionProperty); }
            set { SetValue(EditFormCaptionProperty, value); }
        }
        public string GroupCaptionDisplayFormat {
            get { return (string)GetValue(GroupCaptionDisplayFormatProperty); }
            set { SetValue(GroupCaptionDisplayFormatProperty, value); }
        }
        public bool AllowAutoFilter {
            get { return (bool)GetValue(AllowAutoFilterProperty); }
            set { SetValue(AllowAutoFilterProperty, value); }
        }
        public bool ImmediateUpdateAutoFilter {
            get { return (bool)GetValue(ImmediateUpdateAutoFilterProperty); }
            set { SetValue(ImmediateUpdateAutoFilterProperty, value); }
        }
        public DataFilterCondition AutoFilterCondition {
            get { return (DataFilterCondition)GetValue(AutoFilterConditionProperty); }
            set { SetValue(AutoFilterConditionProperty, value); }
        }
        public object AutoFilterValue {
            get { return GetValue(AutoFilterValueProperty); }
            set { SetValue(AutoFilterValueProperty, value); }
        }
        public DataFilterMode FilterMode {
            get { return (DataFilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        public bool? ShowFilterIcon {
            get { return (bool?)GetValue(ShowFilterIconProperty); }
            set { SetValue(ShowFilterIconProperty, value); }
        }
        public int Row {
            get { return (int)GetValue(RowProperty); }
            set { SetValue(RowProperty, value); }
        }
        public int RowSpan {
            get { return (int)GetValue(RowSpanProperty); }
            set { SetValue(RowSpanProperty, value); }
        }
        public int Column {
            get { return (int)GetValue(ColumnProperty); }
            set { SetValue(ColumnProperty, value); }
        }
        public int ColumnSpan {
            get { return (int)GetValue(ColumnSpanProperty); }
            set { SetValue(ColumnSpanProperty, value); }
        }
        [TypeConverter(typeof(GridLengthTypeConverter))]
        public GridLength Width {
            get { return (GridLength)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }
        public double MinWidth {
            get { return (double)GetValue(MinWidthProperty); }
            set { SetValue(MinWidthProperty, value); }
        }
        public double MaxWidth {
            get { return (double)GetValue(MaxWidthProperty); }
            set { SetValue(MaxWidthProperty, value); }
        }
        public FixedStyle FixedStyle {
            get { return (FixedStyle)GetValue(FixedStyleProperty); }
            set { SetValue(FixedStyleProperty, value); }
        }
        public TextAlignment HorizontalContentAlignment {
            get { return (TextAlignment)GetValue(HorizontalContentAlignmentProperty); }
            set { SetValue(HorizontalContentAlignmentProperty, value); }
        }
        public TextAlignment HorizontalHeaderAlignment {
            get { return (TextAlignment)GetValue(HorizontalHeaderAlignmentProperty); }
            set { SetValue(HorizontalHeaderAlignmentProperty, value); }
        }
        public TextAlignment VerticalContentAlignment {
            get { return (TextAlignment)GetValue(VerticalContentAlignmentProperty); }
            set { SetValue(VerticalContentAlignmentProperty, value); }
        }
        public LineBreakMode HeaderCaptionLineBreakMode {
            get { return (LineBreakMode)GetValue(HeaderCaptionLineBreakModeProperty); }
            set { SetValue(HeaderCaptionLineBreakModeProperty, value); }
        }
        public Thickness Padding {
            get { return (Thickness)GetValue(PaddingProperty); }
            set { SetValue(PaddingProperty, value); }
        }
        public Thickness HeaderPadding {
            get { return (Thickness)GetValue(HeaderPaddingProperty); }
            set { SetValue(HeaderPaddingProperty, value); }
        }
        public Color BackgroundColor {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }
        public Color HeaderFontColor {
            get { return (Color)GetValue(HeaderFontColorProperty); }
            set { SetValue(HeaderFontColorProperty, value); }
        }
        public Color HeaderBackgroundColor {
            get { return (Color)GetValue(HeaderBackgroundColorProperty); }
            set { SetValue(HeaderBackgroundColorProperty, value); }
        }
        public Color HeaderBorderColor {
            get { return (Color)GetValue(HeaderBorderColorProperty); }
            set { SetValue(HeaderBorderColorProperty, value); }
        }
        public Color HeaderBottomBorderColor {
            get { return (Color)GetValue(HeaderBottomBorderColorProperty); }
            set { SetValue(HeaderBottomBorderColorProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double HeaderFontSize {
            get { return (double)GetValue(HeaderFontSizeProperty); }
            set { SetValue(HeaderFontSizeProperty, value); }
        }
        public TextDecorations HeaderTextDecorations {
            get { return (TextDecorations)GetValue(HeaderTextDecorationsProperty); }
            set { SetValue(HeaderTextDecorationsProperty, value); }
        }
        public string HeaderFontFamily {
            get { return (string)GetValue(HeaderFontFamilyProperty); }
            set { SetValue(HeaderFontFamilyProperty, value); }
        }
        public FontAttributes HeaderFontAttributes {
            get { return (FontAttributes)GetValue(HeaderFontAttributesProperty); }
            set { SetValue(HeaderFontAttributesProperty, value); }
        }
        public DataTemplate HeaderContentTemplate {
            get { return (DataTemplate)GetValue(HeaderContentTemplateProperty); }
            set { SetValue(HeaderContentTemplateProperty, value); }
        }
        public DataTemplate GroupCaptionTemplate {
            get { return (DataTemplate)GetValue(GroupCaptionTemplateProperty); }
            set { SetValue(GroupCaptionTemplateProperty, value); }
        }
        public DataTemplate TotalSummaryTemplate {
            get { return (DataTemplate)GetValue(TotalSummaryTemplateProperty); }
            set { SetValue(TotalSummaryTemplateProperty, value); }
        }

        /// <summary>
        /// These virtual defaults feed the defaultValueCreators above. Overriding one changes only
        /// the starting value, never a value that was set explicitly.
        /// </summary>
        protected virtual string GetDefaultDisplayText() => string.Empty;

        protected virtual TextAlignment GetDefaultHorizontalHeaderAlignment() => TextAlignment.Center;

        protected virtual TextAlignment GetDefaultHorizontalContentAlignment() => TextAlignment.Start;

        protected virtual TextAlignment GetDefaultVerticalContentAlignment() => TextAlignment.Center;

        protected virtual DataSortMode GetDefaultSortMode() {
            return DataSortMode.Single;
        }

        /// <summary>
        /// Default groups by value. Any interval other than Value and the two date intervals falls
        /// back to Alphabetical; subclasses may widen this. IColumn.GroupInterval exposes this
        /// result, not the raw setting.
        /// </summary>
        protected virtual DataGroupInterval CalculateActualColumnGroupInterval() {
            if(GroupInterval == DataGroupInterval.Default)
                return DataGroupInterval.Value;
            if(GroupInterval == DataGroupInterval.DateMonth || GroupInterval == DataGroupInterval.DateYear || GroupInterval == DataGroupInterval.Value)
                return GroupInterval;
            return DataGroupInterval.Alphabetical;
        }

        /// <summary>
        /// The caption is updated before the event because ActualCaption may be derived from
        /// FieldName when Caption is empty.
        /// </summary>
        protected virtual void OnFieldNameChanged() {
            UpdateActualCaption();
            RaiseAfterPropertyChanged(FieldNameProperty.PropertyName);
        }

        /// <summary>
        /// This empty hook runs only when the FieldType setter receives a different type.
        /// </summary>
        protected virtual void OnFieldTypeChanged() {

        }

        protected virtual void OnDisplayFormatChanged() {
            RaiseAfterPropertyChanged(DisplayFormatProperty.PropertyName);
        }

        /// <summary>
        /// This raises UnboundExpression first and then UnboundType, so one assignment produces two
        /// AfterPropertyChanged events in that order.
        /// </summary>
        protected virtual void OnUnboundTypeChanged() {
            OnUnboundExpressionChanged();
            RaiseAfterPropertyChanged(UnboundTypeProperty.PropertyName);
        }

        void OnUnboundExpressionChanged() {
            RaiseAfterPropertyChanged(UnboundExpressionProperty.PropertyName);
        }

        /// <summary>
        /// Only Caption matters here. UpdateActualCaption reads the current property values, not
        /// the old and new values passed in.
        /// </summary>
        void OnCaptionChanged(object oldValue, object newValue) {
            UpdateActualCaption();
            RaiseAfterPropertyChanged(CaptionProperty.PropertyName);
        }

        /// <summary>
        /// An explicit Caption always wins. Otherwise the caption comes from the part of FieldName
        /// after its last dot, passed to SplitStringHelper.SplitPascalCaseString. For example,
        /// "Customer.FirstName" has its last dot at index 8, so the segment "FirstName" is passed
        /// on. A name without a dot gives idx -1 and is used whole. "Order." gives an empty
        /// segment.
        /// </summary>
        void UpdateActualCaption() {
            if(!string.IsNullOrEmpty(Caption))
                ActualCaption = Caption;
            else if(string.IsNullOrEmpty(FieldName))
                ActualCaption = string.Empty;
            else {
                string columnName = FieldName;
                int idx = columnName.LastIndexOf('.');
                if(idx >= 0 && idx < columnName.Length)
                    columnName = columnName.Substring(idx + 1);
                columnName = SplitStringHelper.SplitPascalCaseString(columnName);
                ActualCaption = columnName;
            }
            // ActualCaption is a plain CLR property, so it raises the standard PropertyChanged
            // event here instead of AfterPropertyChanged.
            OnPropertyChanged(nameof(ActualCaption));
        }

        /// <summary>
        /// ActualAppearance is assigned once in the constructor and receives this column as its
        /// owner.
        /// </summary>
        public GridColumnActualAppearance ActualAppearance { get; }
        public string ActualCaption { get; private set; }
        /// <summary>
        /// Any UnboundType other than Default makes the column unbound, even when UnboundExpression
        /// is empty.
        /// </summary>
        public bool IsUnbound { get { return UnboundType != UnboundDataType.Default; } }

        /// <summary>
        /// The grid assigns Parent. It may be null, and OnValueChanged guards each use of it.
        /// </summary>
        internal DataGridView Parent { get; set; }
        internal bool HasFixedSeparator { get; set; }
        /// <summary>
        /// The field's runtime type is set from inside the grid. It stays null until then, which
        /// turns off the field-level read-only check in ActualIsReadOnly.
        /// </summary>
        protected internal System.Type FieldType {
            get { return fieldType; }
            set {
                if(fieldType == value) return;
                fieldType = value;
                OnFieldTypeChanged();
            }
        }
        /// <summary>
        /// A bound column reports FieldType, which may be null. An unbound column reports the type
        /// mapped from UnboundType.
        /// </summary>
        internal System.Type GetColumnDataType() {
            if(!IsUnbound)
                return FieldType;
            return GetUnboundColumnType();
        }
        /// <summary>
        /// Object, and any value not listed, map to typeof(object). Default never reaches this
        /// method, because it makes IsUnbound false.
        /// </summary>
        System.Type GetUnboundColumnType() {
            switch(UnboundType) {
                case UnboundDataType.Bool:
                    return typeof(bool);
                case UnboundDataType.DateTime:
                    return typeof(DateTime);
                case UnboundDataType.Decimal:
                    return typeof(decimal);
                case UnboundDataType.Integer:
                    return typeof(int);
                case UnboundDataType.String:
                    return typeof(string);
                case UnboundDataType.Object:
                default:
                    return typeof(object);
            }
        }

        /// <summary>
        /// FieldIsReadOnly counts toward ActualIsReadOnly only after FieldType has been assigned.
        /// </summary>
        protected internal bool FieldIsReadOnly { get; set; }

        protected internal bool IsAutoGenerated { get; set; }

        internal event PropertyChangedEventHandler AfterPropertyChanged;
        /// <summary>
        /// With no subscribers nothing is allocated. Otherwise each call creates fresh event args
        /// that carry only the property name.
        /// </summary>
        protected void RaiseAfterPropertyChanged(string propertyName) {
            if(AfterPropertyChanged != null) {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                AfterPropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Subclasses override this to choose the condition used when AutoFilterCondition is left
        /// at Default.
        /// </summary>
        protected virtual DataFilterCondition DefaultAutoFilterCondition {
            get { return DataFilterCondition.Equals; }
        }
        /// <summary>
        /// The checks run in order: parent grid, then field metadata, then the column's own flag.
        /// For example, IsReadOnly=false, FieldIsReadOnly=true and FieldType=null gives false,
        /// because the field check needs a known type.
        /// </summary>
        protected internal virtual bool ActualIsReadOnly {
            get {
                if(IsParentReadOnly)
                    return true;
                if(FieldType != null && FieldIsReadOnly)
                    return true;
                return IsReadOnly;
            }
        }
        internal bool IsParentReadOnly { get; set; }
        /// <summary>
        /// Default resolves to the virtual DefaultAutoFilterCondition, which is Equals unless a
        /// subclass overrides it. An explicit condition is returned unchanged.
        /// </summary>
        internal DataFilterCondition ActualAutoFilterCondition {
            get => AutoFilterCondition == DataFilterCondition.Default ? DefaultAutoFilterCondition : AutoFilterCondition;
        }

        /// <summary>
        /// Each getter creates its args object on first use and returns that same instance
        /// afterwards, with this column passed to its constructor.
        /// </summary>
        internal CustomSortEventArgs CustomSortEventArgs {
            get { return customSortEventArgs ?? (customSortEventArgs = new CustomSortEventArgs(this)); }
        }
        internal CustomGroupEventArgs CustomGroupEventArgs {
            get { return customGroupEventArgs ?? (customGroupEventArgs = new CustomGroupEventArgs(this)); }
        }
        internal CustomUnboundDataEventArgs CustomUnboundDataEventArgs {
            get { return customUnboundDataEventArgs ?? (customUnboundDataEventArgs = new CustomUnboundDataEventArgs(this)); }
        }
        internal CustomGroupDisplayTextEventArgs CustomGroupDisplayTextEventArgs {
            get { return customGroupDisplayTextEventArgs ?? (customGroupDisplayTextEventArgs = new CustomGroupDisplayTextEventArgs(this)); }
        }
        internal CustomCellDisplayTextEventArgs CustomCellDisplayTextEventArgs {
            get { return customCellDisplayTextEventArgs ?? (customCellDisplayTextEventArgs = new CustomCellDisplayTextEventArgs(this)); }
        }

        /// <summary>
        /// The condition reduces to ImmediateUpdateAutoFilter || isComplete. For example, with
        /// ImmediateUpdateAutoFilter=false a keystroke (isComplete=false) is ignored and only a
        /// completed entry is stored. An empty string is stored as null, and nothing is stored at
        /// all when AllowAutoFilter is false.
        /// </summary>
        internal void ApplyAutoFilterValue(object value, bool isComplete) {
            if(AllowAutoFilter) {
                if(ImmediateUpdateAutoFilter || (!ImmediateUpdateAutoFilter & isComplete))
                    AutoFilterValue = Equals(value, string.Empty) ? null : value;
            }
        }

        /// <summary>
        /// Only the grid can set this callback. This class invokes it after every value change,
        /// whether or not the value was posted.
        /// </summary>
        internal Action ValueChangedAction { private get; set; }

        /// <summary>
        /// Because ?? binds more loosely than ==, the column's own EnableImmediatePosting wins when
        /// it is set; when it is null, the parent's flag must be true. The value posted comes from
        /// the current Editor, not the sender, and goes to the parent's edit row. If Parent is null
        /// the whole posting call, including GetEditValue, is skipped.
        /// </summary>
        protected void OnValueChanged(object sender, EventArgs e) {
            if(EnableImmediatePosting ?? Parent?.EnableImmediatePosting == true) {
                Parent?.SetCellValueWithValidation(FieldName, Parent.GetRowVisibleIndex(Parent.EditRowHandle),
                    GetEditValue(Editor));
            }
            ValueChangedAction?.Invoke();
        }
        /// <summary>
        /// Editor changes feed the auto-filter as incomplete input, so they take effect only when
        /// ImmediateUpdateAutoFilter is true.
        /// </summary>
        protected void OnEditorValueChanged(VisualElement editableView) {
            ApplyAutoFilterValue(GetEditValue(editableView), false);
        }

        /// <summary>
        /// Editor holds the view from the most recent CreateEditor call. OnValueChanged reads from
        /// it, so it must refer to the editor currently in use.
        /// </summary>
        internal VisualElement Editor { get; set; }

        /// <summary>
        /// Editor is overwritten even when CreateEditorCore returns null. Setup must come before
        /// subscription, so that configuring the editor's initial state does not fire the
        /// value-changed handlers.
        /// </summary>
        internal virtual VisualElement CreateEditor(int rowHandle, object context) {
            bool isAutoRow = rowHandle == autoFilterRowHandle;
            Editor = CreateEditorCore(isAutoRow);
            if(Editor == null)
                return null;
            SetupEditor(Editor, isAutoRow);
            SubscribeEditor(Editor, isAutoRow);
            return Editor;
        }
        /// <summary>
        /// The flag tells subclasses whether they are building the auto-filter row editor, whose
        /// changes feed AutoFilterValue rather than cell values.
        /// </summary>
        protected abstract VisualElement CreateEditorCore(bool isAutoRow);
        protected abstract void SetupEditor(VisualElement editableView, bool isAutoRow);
        protected abstract void SubscribeEditor(VisualElement editableView, bool isAutoRow);

        /// <summary>
        /// Double dispatch: each concrete column calls the visitor method that matches its own
        /// type.
        /// </summary>
        internal abstract void Accept(IGridColumnVisitor visitor);

        /// <summary>
        /// The explicit IColumn members give the data layer read-only access to the bindable
        /// properties.
        /// </summary>
        string IColumn.FieldName { get { return FieldName; } }
        DataSortMode IColumn.SortMode { get { return SortMode; } }
        int IColumn.SortIndex { get { return SortIndex; } }
        DataSortOrder IColumn.SortOrder { get { return SortOrder; } }
        bool IColumn.IsGrouped { get { return IsGrouped; } }
        bool IColumn.IsUnbound { get { return IsUnbound; } }
        UnboundDataType IColumn.UnboundType { get { return UnboundType; } }
        string IColumn.UnboundExpression { get { return UnboundExpression; } }
        DataFilterMode IColumn.FilterMode { get { return FilterMode; } }
        /// <summary>
        /// The data layer receives the resolved interval from CalculateActualColumnGroupInterval,
        /// never the raw GroupInterval setting.
        /// </summary>
        DataGroupInterval IColumn.GroupInterval { get { return CalculateActualColumnGroupInterval(); } }

        /// <summary>
        /// Appearance and theme change notifications are ignored at this level.
        /// </summary>
        void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
        }
    }
}
