/*
 * Defines a data form item that edits a decimal value with a NumericEdit editor and exposes the
 * editor's range, step, looping, null and up/down icon options as bindable properties. Each
 * property's default is copied from the matching NumericEdit property, so the item and the editor
 * agree until someone changes a value. When the item is built from an attribute, ApplyAttribute
 * copies only the settings that are marked as set and converts step, minimum and maximum to
 * decimal. RegisterMapper forwards each property to the editor. GetDecimalValue and IsValuesEquals
 * compare values numerically rather than by their boxed type.
 */
namespace DevExpress.Maui.DataForm {
    using System;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.DataForm.Internal;
    using PropertyMapper = DevExpress.Maui.DataForm.Internal.PropertyMapper;
    using DevExpress.Maui.Editors;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    
    /// <summary>
    /// An item that uses a numeric editor.
    /// </summary>
    public class DataFormNumericItem : DataFormTextItemWithAffixBase {
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.AllowLooping"/> dependency property.
        /// </summary>
        public static readonly BindableProperty AllowLoopingProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.StepValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty StepValueProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.MinValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MinValueProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.MaxValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxValueProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.MaxDecimalDigitCount"/> dependency property.
        /// </summary>
        public static readonly BindableProperty MaxDecimalDigitCountProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.SelectValueOnFocus"/> dependency property.
        /// </summary>
        public static readonly BindableProperty SelectValueOnFocusProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.AllowNullValue"/> dependency property.
        /// </summary>
        public static readonly BindableProperty AllowNullValueProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.UpDownIconAlignment"/> dependency property.
        /// </summary>
        public static readonly BindableProperty UpDownIconAlignmentProperty;
        /// <summary>
        /// Identifies the <see cref="DataFormNumericItem.IsUpDownIconVisible"/> dependency property.
        /// </summary>
        public static readonly BindableProperty IsUpDownIconVisibleProperty;

        /// <summary>
        /// Calling this empty method forces the static constructor to run, so all nine bindable
        /// properties exist before they are used.
        /// </summary>
        internal static void Init() {
        }
        static DataFormNumericItem() {
            var registrator = new BPRegistrar<DataFormNumericItem>();
            // Each default is unboxed from NumericEdit's own bindable property default. The cast
            // type must match that property's stored type, or type initialization fails.
            AllowLoopingProperty = registrator.Create<bool>("AllowLooping", (bool)NumericEdit.AllowLoopingProperty.DefaultValue);
            StepValueProperty = registrator.Create<decimal>("StepValue", (decimal)NumericEdit.StepValueProperty.DefaultValue);
            MinValueProperty = registrator.Create<decimal>("MinValue", (decimal)NumericEdit.MinValueProperty.DefaultValue);
            MaxValueProperty = registrator.Create<decimal>("MaxValue", (decimal)NumericEdit.MaxValueProperty.DefaultValue);
            MaxDecimalDigitCountProperty = registrator.Create<int>("MaxDecimalDigitCount", (int)NumericEdit.MaxDecimalDigitCountProperty.DefaultValue);
            SelectValueOnFocusProperty = registrator.Create<bool>("SelectValueOnFocus", (bool)NumericEdit.SelectValueOnFocusProperty.DefaultValue);
            AllowNullValueProperty = registrator.Create<bool>("AllowNullValue", (bool)NumericEdit.AllowNullValueProperty.DefaultValue);
            UpDownIconAlignmentProperty = registrator.Create<UpDownIconAlignment>("UpDownIconAlignment", (UpDownIconAlignment)NumericEdit.UpDownIconAlignmentProperty.DefaultValue);
            IsUpDownIconVisibleProperty = registrator.Create<bool>("IsUpDownIconVisible", (bool)NumericEdit.IsUpDownIconVisibleProperty.DefaultValue);
        }
        public bool AllowLooping {
            get { return (bool)GetValue(AllowLoopingProperty); }
            set { SetValue(AllowLoopingProperty, value); }
        }
        public decimal StepValue {
            get { return (decimal)GetValue(StepValueProperty); }
            set { SetValue(StepValueProperty, value); }
        }
        public decimal MinValue {
            get { return (decimal)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }
        public decimal MaxValue {
            get { return (decimal)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
        public int MaxDecimalDigitCount {
            get { return (int)GetValue(MaxDecimalDigitCountProperty); }
            set { SetValue(MaxDecimalDigitCountProperty, value); }
        }
        public bool SelectValueOnFocus {
            get { return (bool)GetValue(SelectValueOnFocusProperty); }
            set { SetValue(SelectValueOnFocusProperty, value); }
        }
        public bool AllowNullValue {
            get { return (bool)GetValue(AllowNullValueProperty); }
            set { SetValue(AllowNullValueProperty, value); }
        }
        public UpDownIconAlignment UpDownIconAlignment {
            get { return (UpDownIconAlignment)GetValue(UpDownIconAlignmentProperty); }
            set { SetValue(UpDownIconAlignmentProperty, value); }
        }
        public bool IsUpDownIconVisible {
            get { return (bool)GetValue(IsUpDownIconVisibleProperty); }
            set { SetValue(IsUpDownIconVisibleProperty, value); }
        }
        /// <summary>
        /// EditorType.Numeric marks this item's editor kind.
        /// </summary>
        internal override EditorType EditorType { get { return DataForm.Internal.EditorType.Numeric; } }

        /// <summary>
        /// Each setting is copied only when the attribute reports it as set, so settings that were
        /// not given keep the NumericEdit-derived defaults.
        /// </summary>
        private void ApplyAttribute(DataFormNumericEditorAttribute editorAttribute) {
            if (editorAttribute.IsSet(nameof(AllowLooping))) {
                AllowLooping = editorAttribute.AllowLooping;
            }
            if (editorAttribute.IsSet(nameof(StepValue))) {
                // Convert.ToDecimal turns a value of another numeric type into a decimal, for
                // example 0.5 becomes 0.5m. A double outside decimal's range throws
                // OverflowException here.
                StepValue = Convert.ToDecimal(editorAttribute.StepValue);
            }
            if (editorAttribute.IsSet(nameof(MinValue))) {
                MinValue = Convert.ToDecimal(editorAttribute.MinValue);
            }
            if (editorAttribute.IsSet(nameof(MaxValue))) {
                MaxValue = Convert.ToDecimal(editorAttribute.MaxValue);
            }
            if (editorAttribute.IsSet(nameof(MaxDecimalDigitCount))) {
                MaxDecimalDigitCount = editorAttribute.MaxDecimalDigitCount;
            }
            if (editorAttribute.IsSet(nameof(SelectValueOnFocus))) {
                SelectValueOnFocus = editorAttribute.SelectValueOnFocus;
            }
            if (editorAttribute.IsSet(nameof(AllowNullValue))) {
                AllowNullValue = editorAttribute.AllowNullValue;
            }
            if (editorAttribute.IsSet(nameof(UpDownIconAlignment))) {
                UpDownIconAlignment = editorAttribute.UpDownIconAlignment;
            }
            if (editorAttribute.IsSet(nameof(IsUpDownIconVisible))) {
                IsUpDownIconVisible = editorAttribute.IsUpDownIconVisible;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataFormNumericItem" /> class.
        /// </summary>
        public DataFormNumericItem() {
        }
        /// <summary>
        /// The base constructor handles the attribute first, and then the numeric-specific settings
        /// are applied on top of it.
        /// </summary>
        internal DataFormNumericItem(DataFormNumericEditorAttribute editorAttribute) : base(editorAttribute) {
            this.ApplyAttribute(editorAttribute);
        }
        internal override Type GetDefaultPropertyType() {
            // The item edits a decimal when the bound property gives no other type.
            return typeof(decimal);
        }

        private protected sealed override VisualElement CreateEditor() {
            // The method is sealed so RegisterMapper's cast to NumericEdit always holds. The text
            // is set to start alignment on the new editor before any mapping runs.
            return new NumericEdit() { TextHorizontalAlignment = TextAlignment.Start };
        }

        /// <summary>
        /// Converts the item's current value, taken from the base GetValue(), using the static
        /// overload below.
        /// </summary>
        internal decimal? GetDecimalValue() {
            return GetDecimalValue(GetValue());
        }

        /// <summary>
        /// A null input gives null. Otherwise Convert.ChangeType converts any IConvertible value,
        /// for example int 5 becomes 5m. A double such as 1e30 overflows decimal and is turned into
        /// null. Only OverflowException is caught, so input that cannot be converted, such as a
        /// non-numeric string or a non-IConvertible object, throws to the caller.
        /// </summary>
        private static decimal? GetDecimalValue(object sourceValue) {
            if(sourceValue == null)
                return null;
            try {
                // ChangeType returns a boxed decimal here, so the unboxing cast matches.
                return (decimal)Convert.ChangeType(sourceValue, typeof(decimal));
            }
            catch(OverflowException) {
                return null;
            }
        }

        internal override IDataFormPropertyMapper RegisterMapper(VisualElement editor) {
            // Chaining base.RegisterMapper keeps the inherited text and affix mappings. The cast
            // throws if the editor is not a NumericEdit.
            IDataFormPropertyMapper<NumericEdit> mapper = PropertyMapper.Create(this, (NumericEdit)editor, base.RegisterMapper(editor));
            mapper.RegisterMapping<bool>(AllowLoopingProperty, (e, v) => e.AllowLooping = v);
            mapper.RegisterMapping<decimal>(StepValueProperty, (e, v) => e.StepValue = v);
            mapper.RegisterMapping<decimal>(MinValueProperty, (e, v) => e.MinValue = v);
            mapper.RegisterMapping<decimal>(MaxValueProperty, (e, v) => e.MaxValue = v);
            mapper.RegisterMapping<int>(MaxDecimalDigitCountProperty, (e, v) => e.MaxDecimalDigitCount = v);
            mapper.RegisterMapping<bool>(SelectValueOnFocusProperty, (e, v) => e.SelectValueOnFocus = v);
            mapper.RegisterMapping<bool>(AllowNullValueProperty, (e, v) => e.AllowNullValue = v);
            mapper.RegisterMapping<UpDownIconAlignment>(UpDownIconAlignmentProperty, (e, v) => e.UpDownIconAlignment = v);
            mapper.RegisterMapping<bool>(IsUpDownIconVisibleProperty, (e, v) => e.IsUpDownIconVisible = v);
            // FontAutoScalingEnabled comes from DataFormItem, but it is applied here through
            // NumericEdit's own property.
            mapper.RegisterMapping(DataFormItem.FontAutoScalingEnabledProperty, (NumericEdit e, bool v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }

        /// <summary>
        /// Both values are converted to decimal before comparing, so int 5 and double 5.0 count as
        /// equal. Two values that are each null, or that each overflow decimal, both become null
        /// and therefore also compare equal.
        /// </summary>
        internal override bool IsValuesEquals(object value1, object value2) {
            decimal? convertedValue1 = GetDecimalValue(value1);
            decimal? convertedValue2 = GetDecimalValue(value2);
            return convertedValue1 == convertedValue2;
        }
    }
}
