/*
 * Defines a grid column driven by an ItemsSource together with ValueMember and DisplayMember
 * settings. Its value and display-text conversions are delegated to a FieldDataProvider created
 * with the column. A change to the items source, either member, the display format, the field type
 * or the unbound type refreshes that provider. The column's editor hooks create no inline editor,
 * and its settings reach filtering as delegates through IFilterFieldSettingsOwner.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using BindableObject = Microsoft.Maui.Controls.BindableObject;

namespace DevExpress.Maui.DataGrid {
    public class PickerColumn : TextColumnBase, IFilterFieldSettingsOwner {
        /// <summary>
        /// Each of these three properties calls its own change method when its value changes, and
        /// each defaults to OneWay binding.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty = BindingUtils.Instance.CreateBindableProperty<PickerColumn, object>(nameof(ItemsSource), (object)null, BindingMode.OneWay, null, (x, o, v) => ((PickerColumn)x).OnItemsSourceChanged());
        public static readonly BindableProperty DisplayMemberProperty = BindingUtils.Instance.CreateBindableProperty<PickerColumn, string>(nameof(DisplayMember), (string)null, BindingMode.OneWay, null, (x, o, v) => ((PickerColumn)x).OnDisplayMemberChanged());
        public static readonly BindableProperty ValueMemberProperty = BindingUtils.Instance.CreateBindableProperty<PickerColumn, string>(nameof(ValueMember), (string)null, BindingMode.OneWay, null, (x, o, v) => ((PickerColumn)x).OnValueMemberChanged());
        /// <summary>
        /// Has no change callback and, unlike the properties above, binds TwoWay by default.
        /// </summary>
        public static readonly BindableProperty NoResultsFoundTextProperty = BindingUtils.Instance.CreateBindableProperty<PickerColumn, string>(nameof(NoResultsFoundText), (string)null, BindingMode.TwoWay);

        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public string DisplayMember {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        public string ValueMember {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        public string NoResultsFoundText {
            get { return (string)GetValue(NoResultsFoundTextProperty); }
            set { SetValue(NoResultsFoundTextProperty, value); }
        }
        /// <summary>
        /// Created once in the constructor; ActualValues, GetActualValue and GetActualDisplayText
        /// only forward to it.
        /// </summary>
        FieldDataProvider DataProvider { get; }

        public PickerColumn() {
            DataProvider = new FieldDataProvider(this);
        }
        internal System.Collections.IEnumerable ActualValues {
            get {
                return DataProvider.ActualValues;
            }
        }

        protected override DataFilterCondition DefaultAutoFilterCondition => DataFilterCondition.Equal;

        /// <summary>
        /// Sorts by the shown text rather than by the stored value.
        /// </summary>
        protected override DataSortMode GetDefaultSortMode() {
            return DataSortMode.DisplayText;
        }

        /// <summary>
        /// Refresh runs before TryUpdateAutoValues, and the base handler runs only after both.
        /// </summary>
        protected override void OnUnboundTypeChanged() {
            DataProvider.Refresh();
            DataProvider.TryUpdateAutoValues();
            base.OnUnboundTypeChanged();
        }
        /// <summary>
        /// Unlike the unbound-type path, this runs the base handler first, then refreshes the
        /// provider and announces the FieldType change.
        /// </summary>
        protected override void OnFieldTypeChanged() {
            base.OnFieldTypeChanged();
            DataProvider.Refresh();
            RaiseAfterPropertyChanged(nameof(FieldType));
        }
        /// <summary>
        /// Besides refreshing, a new items source is also handled as a field-name change.
        /// </summary>
        void OnItemsSourceChanged() {
            DataProvider.Refresh();
            OnFieldNameChanged();
            RaiseAfterPropertyChanged(nameof(ItemsSource));
        }
        /// <summary>
        /// The provider is refreshed twice here: once directly and once more inside the overridden
        /// OnDisplayFormatChanged.
        /// </summary>
        void OnDisplayMemberChanged() {
            DataProvider.Refresh();
            OnDisplayFormatChanged();
            RaiseAfterPropertyChanged(nameof(DisplayMember));
        }
        protected override void OnDisplayFormatChanged() {
            DataProvider.Refresh();
            base.OnDisplayFormatChanged();
        }
        void OnValueMemberChanged() {
            DataProvider.Refresh();
            RaiseAfterPropertyChanged(nameof(ValueMember));
        }
        /// <summary>
        /// A set FieldType wins. Otherwise the unbound type is mapped to a CLR type: for example,
        /// FieldType null with UnboundType Integer gives typeof(int). Any unbound value without a
        /// case falls back to typeof(object).
        /// </summary>
        Type CalculateActualPropertyType() {
            if(FieldType != null) return FieldType;
            switch(UnboundType) {
                case UnboundDataType.String: return typeof(string);
                case UnboundDataType.Bool: return typeof(bool);
                case UnboundDataType.Integer: return typeof(int);
                case UnboundDataType.Decimal: return typeof(decimal);
                case UnboundDataType.DateTime: return typeof(DateTime);
            }
            return typeof(object);
        }
        internal object GetActualValue(object obj) {
            return DataProvider.GetActualValue(obj);
        }
        /// <summary>
        /// The one-argument overload always asks for formatted text.
        /// </summary>
        internal string GetActualDisplayText(object obj) => GetActualDisplayText(obj, true);
        internal string GetActualDisplayText(object obj, bool format) {
            return DataProvider.GetActualDisplayText(obj, format);
        }

        internal override void Accept(IGridColumnVisitor visitor) {
            visitor.Visit(this);
        }

        /// <summary>
        /// All editor hooks are empty. No editor is created, nothing is subscribed, the edit value
        /// is always null, and opening or updating a view does nothing.
        /// </summary>
        protected override VisualElement CreateEditorCore(bool isAutoRow) {
            return null;
        }

        protected override void SubscribeEditorCore(VisualElement editableView, bool isAutoRow) {
        }

        internal override object GetEditValue(VisualElement editableView) {
            return null;
        }

        internal override void UpdateEditableViewContent(VisualElement editableView, object value) {
        }

        internal override void OnOpenEditableView(VisualElement editableView) {
        }

        /// <summary>
        /// Each member returns a delegate rather than a value, so the filter reads the column's
        /// current settings each time it invokes one. An ItemsSource that is not an IEnumerable
        /// reaches the filter as null, and GetShowValuesOutOfFilter always yields null.
        /// </summary>
        Func<System.Collections.IEnumerable> IFilterFieldSettingsOwner.GetItemsSource { get => () => ItemsSource as System.Collections.IEnumerable; }
        Func<bool?> IFilterFieldSettingsOwner.GetShowValuesOutOfFilter { get => () => null; }
        Func<Type> IFilterFieldSettingsOwner.GetFieldType { get => () => CalculateActualPropertyType(); }
        Func<DataFilterMode?> IFilterFieldSettingsOwner.GetFilterMode { get => () => FilterMode; }
        Func<string> IFilterFieldSettingsOwner.GetValueMember { get => () => ValueMember; }
        Func<string> IFilterFieldSettingsOwner.GetDisplayMember { get => () => DisplayMember; }
        Func<string> IFilterFieldSettingsOwner.GetDisplayFormat { get => () => DisplayFormat; }
    }
}
