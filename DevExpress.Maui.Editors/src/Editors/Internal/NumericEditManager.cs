/*
 * Keeps a numeric editor's decimal value and its displayed text in step. Assigning Text parses it
 * with a private copy of the culture's number format and validates the result against the range.
 * It then rewrites the text through InternalSetText when the value was corrected or the formatting
 * differs. Assigning Value goes the other way. The isProcessing flag is raised while the internal
 * setters run, so a Text assignment made from a TextChanged or ValueChanged handler is stored
 * without being reparsed. When AllowValidate is set, out-of-range values are clamped, or wrapped
 * to the opposite bound when AllowLooping is set.
 */
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Core;
using System;
using System.Globalization;
using System.Linq;

namespace DevExpress.Maui.Editors.Internal {
    internal class NumericEditManager {
        /// <summary>
        /// A lone minus sign is accepted as input in progress.
        /// </summary>
        const string MinusSign = "-";
        string text;
        decimal? value;
        decimal minValue;
        decimal maxValue;
        bool isProcessing;
        string decimalSeparator;
        public NumericEditManager() {
            // The value starts at zero, not null.
            value = new decimal();
            minValue = decimal.MinValue;
            maxValue = decimal.MaxValue;
            // A cloned NumberFormatInfo is writable, so the DecimalSeparator setter can change it
            // without touching the culture's own instance.
            NumberFormat = CultureInfo.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
            DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }
        public bool AllowNullValue { get; set; }
        public bool AllowValidate { get; set; }
        NumberFormatInfo NumberFormat { get; set; }
        public string Text {
            get { return text; }
            set {
                if (text == value)
                    return;
                // Text whose parsed number equals the current value, such as "1.0" when the value
                // is 1, or a lone separator or minus, is stored as typed without reformatting.
                if(CheckZeroSymbolInput(value)) {
                    text = value;
                    return;
                }
                var oldtext = text;
                text = value;
                if (isProcessing)
                    return;
                var needUpdate = false;
                // At zero, zeros are trimmed from both ends of separator-bearing text, e.g. "00.5"
                // becomes ".5", and the text is always rewritten.
                if (Value == 0) {
                    if (text != null && text.Contains(DecimalSeparator))
                        text = text.Trim('0');
                    needUpdate = true;
                }
                var addDecimalSeparator = false;
                // A trailing separator, as in "12.", is removed for parsing and restored after
                // formatting. Trim also strips a leading one.
                if (text != null && text.LastOrDefault() == DecimalSeparatorChar) {
                    text = text.Trim(DecimalSeparatorChar);
                    addDecimalSeparator = true;
                }
                var newValue = ParseValue(text);
                if(newValue.HasValue) {
                    needUpdate |= InternalSetValue(newValue) || addDecimalSeparator;
                    // The text is also rewritten when formatting changes it, e.g. "1,000" under a
                    // format with a comma group separator parses to 1000 and comes back as "1000".
                    if (needUpdate || newValue.Value.ToString(NumberFormat) != text.Trim(DecimalSeparatorChar))
                        InternalSetText(addDecimalSeparator && !text.Contains(DecimalSeparatorChar));
                } else {
                    // Blank input yields 0 unless nulls are allowed, in which case both value and
                    // text become empty.
                    if (string.IsNullOrWhiteSpace(text)) {
                        if (!AllowNullValue || (Value == 0 && addDecimalSeparator))
                            InternalSetValueAndText(0, addDecimalSeparator);
                        else
                            InternalSetValueAndText(null, false);
                    } else {
                        // Unparseable input is rejected by restoring the previous text and
                        // re-emitting it from the current value.
                        text = oldtext;
                        InternalSetText(false);
                    }
                }
            }
        }
        public decimal? Value {
            get { return value; }
            set {
                if (this.value == value)
                    return;
                if (!value.HasValue && !AllowNullValue)
                    value = 0;
                InternalSetValueAndText(value, false);
            }
        }
        public decimal MinValue {
            get { return minValue; }
            set {
                // The new minimum is capped at the current maximum before storing, so
                // CorrectMinMax has nothing to swap here.
                value = Math.Min(value, maxValue);
                if (minValue == value)
                    return;
                minValue = value;
                CorrectMinMax();
                InternalSetValueAndText(this.value, false);
            }
        }
        public decimal MaxValue {
            get { return maxValue; }
            set {
                if (maxValue == value)
                    return;
                // A maximum below the minimum is swapped: with range 0–10, setting -5 gives range
                // -5–0.
                maxValue = value;
                CorrectMinMax();
                InternalSetValueAndText(this.value, false);
            }
        }
        public bool AllowLooping { get; set; }
        public string DecimalSeparator {
            get { return decimalSeparator; }
            set {
                if (decimalSeparator == value)
                    return;
                var oldValue = decimalSeparator;
                decimalSeparator = value;
                NumberFormat.NumberDecimalSeparator = decimalSeparator;
                NumberFormat.CurrencyDecimalSeparator = decimalSeparator;
                // Convert.ToChar accepts only a one-character string and throws otherwise.
                DecimalSeparatorChar = Convert.ToChar(decimalSeparator);
                if (!string.IsNullOrEmpty(text) && text.Contains(oldValue)) {
                    // The new separator is already in NumberFormat, so the replaced text parses
                    // under it.
                    Text = text.Replace(oldValue, decimalSeparator);
                    if (TextChanged != null)
                        TextChanged(this, EventArgs.Empty);
                }
            }
        }
        public char DecimalSeparatorChar { get; private set; }
        public int SelectionStart { get; set; }
        bool CheckZeroSymbolInput(string newText) {
            if(string.IsNullOrEmpty(newText)) return false;
            decimal? result = ParseValue(newText);
            if (result != null) {
                // Returns true when the parsed number equals the current value, which lets the
                // Text setter keep the typed form.
                if (result == value && !newText.Contains(DecimalSeparatorChar))
                    value = result;
                return value == result;
            }
            if (newText == DecimalSeparator) return true;
            if (newText == MinusSign) return true;
            return false;
        }
        public event EventHandler TextChanged;
        public event EventHandler ValueChanged;
        public void IncreaseValue(decimal stepValue, int maxDecimalDigitCount) {
            try {
                decimal? oldValue = Value;
                decimal limitedStepValue = LimitDecimalDigitCount(stepValue, maxDecimalDigitCount);
                // A null value stays null. An OverflowException from the decimal arithmetic is
                // caught below.
                Value = oldValue == null ? null : oldValue + limitedStepValue;
            } catch (OverflowException) {
                // On overflow without looping, decimal.MaxValue goes through the Value setter,
                // which clamps it to MaxValue when validation is on.
                Value = AllowLooping ? MinValue : decimal.MaxValue;
            }
        }
        public void DecreaseValue(decimal stepValue, int maxDecimalDigitCount) {
            try {
                decimal? oldValue = Value;
                decimal limitedStepValue = LimitDecimalDigitCount(stepValue, maxDecimalDigitCount);
                Value = oldValue == null ? null : oldValue - limitedStepValue;
            } catch (OverflowException) {
                Value = AllowLooping ? MaxValue : decimal.MinValue;
            }
        }
        static decimal LimitDecimalDigitCount(decimal limitedValue, int maxDecimalDigitCount) {
            if (maxDecimalDigitCount < 0)
                return limitedValue;
            // E.g. step 0.125 with 2 digits becomes 0.13. A negative digit count leaves the step
            // unchanged.
            return Math.Round(limitedValue, maxDecimalDigitCount, MidpointRounding.AwayFromZero);
        }
        void CorrectMinMax() {
            if (minValue > maxValue) {
                decimal tmp = maxValue;
                maxValue = minValue;
                minValue = tmp;
            }
        }
        void InternalSetValueAndText(decimal? value, bool addDecimalSeparator) {
            InternalSetValue(value);
            InternalSetText(addDecimalSeparator);
        }
        public decimal? ValidateValue(decimal? newValue, bool allowValidate = true) {
            // With validation off, even a null is returned as is, bypassing AllowNullValue.
            if (!allowValidate) {
                return newValue;
            }
            if (newValue == null) {
                if(!AllowNullValue)
                    return 0;
                return null;
            }
            return allowValidate ? CorrectValue(newValue.Value) : newValue;
        }
        bool InternalSetValue(decimal? newValue) {
            isProcessing = true;
            var newValueValidate = ValidateValue(newValue, AllowValidate);
            // ValueChanged also fires when validation altered the input, even if the stored value
            // ends up the same. The return value reports that correction, e.g. 15 in range 0–10
            // returns true.
            if (value != newValueValidate || newValueValidate != newValue) {
                value = newValueValidate;
                if(ValueChanged != null)
                    ValueChanged(this, null);
            }
            isProcessing = false;
            return newValueValidate != newValue;
        }
        void InternalSetText(bool addDecimalSeparator) {
            isProcessing = true;
            // A null value displays as empty text.
            if(!Value.HasValue) {
                text = "";
                if (TextChanged != null)
                    TextChanged(this, null);
                isProcessing = false;
                return;
            }
            text = Value == null ? string.Empty : Value.Value.ToString(NumberFormat);
            if(addDecimalSeparator && !text.Contains(DecimalSeparator))
                text += DecimalSeparator;
            if (TextChanged != null)
                TextChanged(this, null);
            isProcessing = false;
        }
        decimal CorrectValue(decimal value) {
            // E.g. range 0–10: 11 becomes 10 without looping and 0 with it, and -1 becomes 0 or 10
            // respectively.
            if(value < MinValue) {
                if(!AllowLooping)
                    return MinValue;
                return MaxValue;
            }
            if(value > MaxValue) {
                if(!AllowLooping)
                    return MaxValue;
                return MinValue;
            }
            return value;
        }
        internal void ClearText() {
            if (AllowNullValue) {
                InternalSetValueAndText(null, false);
                return;
            }
            // Zero clamped into the range, e.g. range 5–10 gives 5.
            InternalSetValueAndText(Math.Min(Math.Max(decimal.Zero, MinValue), MaxValue), false);
        }
        internal decimal? ParseValue(string text) {
            decimal convertedValue;
            // NumberStyles.Any accepts signs, thousands separators, currency symbols and
            // exponents. Any failure, including null or empty text, returns null.
            if (decimal.TryParse(text, NumberStyles.Any, NumberFormat, out convertedValue))
                return convertedValue;
            return null;
        }
    }
}
