/*
 * Exposes a grid summary's field, display format, null handling and aggregate type as bindable
 * properties, and mirrors them into a private DataSummary that computes the result. A change to
 * any of the four properties copies all of them into that object. Property notifications from it
 * are raised again on this object under the same name, so bindings to SummaryValue update when the
 * computed value changes. The same instance serves as both a group summary and a total summary.
 */
namespace DevExpress.Maui.DataGrid {
    using System.ComponentModel;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.DataGrid.Internal;

    public class GridColumnSummary : BindableObject, IDataGrid.IGroupSummary, IDataGrid.ITotalSummary {
        readonly DataSummary dataSummary = new DataSummary();
        /// <summary>
        /// Both interfaces read the single Type property, so one instance reports the same
        /// aggregate in either role.
        /// </summary>
        DataSummaryType IDataGrid.IGroupSummary.Type { get => this.Type; }
        DataSummaryType IDataGrid.ITotalSummary.Type { get => this.Type; }

        internal static new void Init() { }
        static void OnPropertyChanged(BindableObject obj, object oldValue, object newValue) {
            ((GridColumnSummary)obj).ApplyToDataSummary();
        }

        public static readonly BindableProperty FieldNameProperty = BindingUtils.Instance.CreateBindableProperty<GridColumnSummary, string>("FieldName", null, BindingMode.OneWay, null, OnPropertyChanged);
        public static readonly BindableProperty DisplayFormatProperty = BindingUtils.Instance.CreateBindableProperty<GridColumnSummary, string>("DisplayFormat", null, BindingMode.OneWay, null, OnPropertyChanged);
        public static readonly BindableProperty IgnoreNullValuesProperty = BindingUtils.Instance.CreateBindableProperty<GridColumnSummary, bool>("IgnoreNullValues", false, BindingMode.OneWay, null, OnPropertyChanged);
        public static readonly BindableProperty TypeProperty = BindingUtils.Instance.CreateBindableProperty<GridColumnSummary, DataSummaryType>("Type", DataSummaryType.Min, BindingMode.OneWay, null, OnPropertyChanged);

        public string FieldName {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }
        public string DisplayFormat {
            get { return (string)GetValue(DisplayFormatProperty); }
            set { SetValue(DisplayFormatProperty, value); }
        }
        public DataSummaryType Type {
            get { return (DataSummaryType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }
        public bool IgnoreNullValues {
            get { return (bool)GetValue(IgnoreNullValuesProperty); }
            set { SetValue(IgnoreNullValuesProperty, value); }
        }
        public object SummaryValue {
            get { return dataSummary.SummaryValue; }
        }

        internal DataGridView Parent { get; set; }
        /// <summary>
        /// The last, explicit copy makes the internal summary hold all four current values whether
        /// or not assigning FieldName fired the change callback, for example when column is null,
        /// which is the property's default.
        /// </summary>
        public GridColumnSummary(string column) : base() {
            this.dataSummary.PropertyChanged += DataSummaryPropertyChanged;
            this.FieldName = column;
            this.ApplyToDataSummary();
        }
        /// <summary>
        /// Uses an empty field name; Type keeps its default of Min.
        /// </summary>
        public GridColumnSummary() : this(string.Empty) {
        }
        void DataSummaryPropertyChanged(object sender, PropertyChangedEventArgs e) {
            OnPropertyChanged(e.PropertyName);
        }
        void ApplyToDataSummary() {
            dataSummary.FieldName = FieldName;
            dataSummary.DisplayFormat = DisplayFormat;
            dataSummary.Type = Type;
            dataSummary.IgnoreNullValues = IgnoreNullValues;
        }
        internal DataSummary GetDataSummary() {
            return dataSummary;
        }
    }
}
