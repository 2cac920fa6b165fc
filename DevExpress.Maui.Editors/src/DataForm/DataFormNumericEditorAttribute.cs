/*
 * Configures a numeric editor for a data form property: range, step, looping, decimal digits, null
 * input, focus selection and up-down icons. Each setter stores the value and calls OnPropertySet,
 * and CreateItem hands this attribute to a new DataFormNumericItem.
 */
using System;
using System.Globalization;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using DevExpress.Maui.DataForm.Internal;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Assigns an editor to a data form property; only members set in the usage are applied.
    /// </summary>
    public sealed class DataFormNumericEditorAttribute : DataFormTextEditorWithAffixAttributeBase {
        public DataFormNumericEditorAttribute() : base(EditorType.Numeric) { }
        bool allowLooping;
        public bool AllowLooping {
            get => allowLooping;
            set { allowLooping = value; OnPropertySet(); }
        }
        /// <summary>
        /// The number members are doubles, not decimals, because attribute arguments cannot be
        /// decimal.
        /// </summary>
        double stepValue;
        public double StepValue {
            get => stepValue;
            set { stepValue = value; OnPropertySet(); }
        }
        /// <summary>
        /// Until set, MinValue and MaxValue both read 0, the same as an explicit 0, so the getters
        /// alone cannot tell an unset bound from a zero one.
        /// </summary>
        double minValue;
        public double MinValue {
            get => minValue;
            set { minValue = value; OnPropertySet(); }
        }
        double maxValue;
        public double MaxValue {
            get => maxValue;
            set { maxValue = value; OnPropertySet(); }
        }
        int maxDecimalDigitCount;
        public int MaxDecimalDigitCount {
            get => maxDecimalDigitCount;
            set { maxDecimalDigitCount = value; OnPropertySet(); }
        }
        bool selectValueOnFocus;
        public bool SelectValueOnFocus {
            get => selectValueOnFocus;
            set { selectValueOnFocus = value; OnPropertySet(); }
        }
        /// <summary>
        /// Until set, AllowNullValue reads false, like every other bool member here.
        /// </summary>
        bool allowNullValue;
        public bool AllowNullValue {
            get => allowNullValue;
            set { allowNullValue = value; OnPropertySet(); }
        }
        UpDownIconAlignment upDownIconAlignment;
        public UpDownIconAlignment UpDownIconAlignment {
            get => upDownIconAlignment;
            set { upDownIconAlignment = value; OnPropertySet(); }
        }
        bool isUpDownIconVisible;
        public bool IsUpDownIconVisible {
            get => isUpDownIconVisible;
            set { isUpDownIconVisible = value; OnPropertySet(); }
        }
        internal override DataFormItem CreateItem() => new DataFormNumericItem(this);
    }
}
