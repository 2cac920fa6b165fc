/*
 * Holds the settings of one summary (field, kind, null handling, display format) and caches its
 * computed value with a validity flag. Changing any setting calls Reset, which marks the cache
 * invalid and notifies PropertyChanged and the ValueChanged callback so owners can recompute. A
 * value arrives through the private SummaryValue setter, either from a calculation picked by
 * ChooseCalculator or from SetSummaryValueForce, and that setter marks it valid. The summary
 * passes itself to each calculator's ProcessValue and implements IToDecimalConverter through
 * ToDecimal.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace DevExpress.Maui.Core.Internal {
    public class DataSummary : IToDecimalConverter, INotifyPropertyChanged, ICloneable {
        private string fieldName;
        private bool ignoreNullValues;
        private DataSummaryType summaryType;
        private string displayFormat;
        private object summaryValue;
        private bool isValid;
        private bool getValueCalling;

        
        internal int RowHandleFrom { get; set; }
        internal int RowHandleTo { get; set; }

        public Action ValueChanged { get; set; }

        
        public string FieldName {
            get { return fieldName; }
            set {
                if(fieldName != value) {
                    fieldName = value;
                    Reset();
                }
            }
        }
        
        public bool IgnoreNullValues {
            get { return ignoreNullValues; }
            set {
                if(ignoreNullValues != value) {
                    ignoreNullValues = value;
                    Reset();
                }
            }
        }
        
        public DataSummaryType Type {
            get { return summaryType; }
            set {
                if(summaryType != value) {
                    summaryType = value;
                    Reset();
                }
            }
        }
        
        public string DisplayFormat {
            get { return displayFormat; }
            set {
                if(displayFormat != value) {
                    displayFormat = value;
                    Reset();
                }
            }
        }
        
        public object SummaryValue {
            get {
                Update();
                return summaryValue;
            }
            private set {
                // object == compares references, so a freshly boxed number equal to the stored one
                // still counts as a change: storing a count of 5 twice raises the events twice.
                if(summaryValue == value) return;
                summaryValue = value;
                isValid = true;
                // While GetSummaryValueCore is pulling a value, the new value is stored silently
                // so that a read does not fire notifications.
                if(!getValueCalling) {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SummaryValue"));
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsValid"));
                }
            }
        }
        public bool IsValid {
            get { return isValid; }
            private set {
                if(isValid == value) return;
                isValid = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SummaryValue"));
            }
        }
        
        
        public bool IsGroupSummary { get; set; }

        public object GetSummaryValue() {
            // Returns the cached value when valid; otherwise refreshes it with notifications
            // suppressed.
            if(IsValid) return summaryValue;
            return GetSummaryValueCore();
        }

        object GetSummaryValueCore() {
            // The finally block clears the flag even when Update throws, so later assignments
            // notify again.
            getValueCalling = true;
            try {
                Update();
                return summaryValue;
            }
            catch { throw; }
            finally { getValueCalling = false; }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public DataSummary(string fieldName) {
            // Assigning through the property runs Reset, which has no subscribers to notify yet.
            this.FieldName = fieldName;
            RowHandleFrom = -1;
            RowHandleTo = -1;
        }
        public DataSummary() : this(string.Empty) { }
        
        void Update() {
        }

        void CalculateSummaryValueCore(int from, int to) {
            SummaryValue = CalculateSummaryRange(from, to);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void SetSummaryValueForce(object value) {
            SummaryValue = value;
        }

        object CalculateSummaryRange(int from, int to) {
            SummaryCalculator calculator = ChooseCalculator();
            // End and GetFinalResult run even when Begin declines, so a calculator that processed
            // no rows still produces its result.
            if(calculator.Begin()) {
                CalculateSummaryRangeCore(calculator, from, to);
            }
            calculator.End();
            return calculator.GetFinalResult();
        }

        void CalculateSummaryRangeCore(SummaryCalculator calculator, int from, int to) {
        }

        void ProcessSummaryValue(SummaryCalculator calculator, object value, IDataSourceRow rowData) {
            // Nulls reach the calculator unless IgnoreNullValues is set; non-null values always
            // do.
            if(!IgnoreNullValues || value != null)
                calculator.ProcessValue(rowData, value, this);
        }

        bool CalculateSummaryInstant(int from, int to) {
            if(Type == DataSummaryType.Count) {
                // Count needs no values: the range is inclusive, so from 3 to 7 gives 5.
                int count = to - from + 1;
                SummaryValue = count;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Custom, None and any unlisted type all get SummaryCalculatorNone.
        /// </summary>
        SummaryCalculator ChooseCalculator() {
            switch(Type) {
                case DataSummaryType.Sum: return new SummaryCalculatorSum();
                case DataSummaryType.Min: return new SummaryCalculatorMin();
                case DataSummaryType.Max: return new SummaryCalculatorMax();
                case DataSummaryType.Count: return new SummaryCalculatorCount();
                case DataSummaryType.Average: return new SummaryCalculatorAverage();
                case DataSummaryType.Custom:
                case DataSummaryType.None:
                default:
                    return new SummaryCalculatorNone();
            }
        }

        /// <summary>
        /// Tries the current culture first and falls back to the invariant culture; if both fail
        /// the result is 0, so an empty string fails both and yields 0.
        /// </summary>
        decimal IToDecimalConverter.ToDecimal(object value) {
            decimal result;
            if (!TryConvertToDecimal(value, CultureInfo.CurrentCulture, out result))
                TryConvertToDecimal(value, CultureInfo.InvariantCulture, out result);
            return result;
        }
        bool TryConvertToDecimal(object value, IFormatProvider provider, out decimal result) {
            try {
                // Non-empty strings are parsed with NumberStyles.Number; anything else, including
                // an empty string, goes to Convert.ToDecimal, which turns null into 0 and throws
                // for an empty string or an unconvertible object, caught below.
                string valueAsString = value as string;
                if(!string.IsNullOrEmpty(valueAsString))
                    return decimal.TryParse(valueAsString, NumberStyles.Number, provider, out result);
                result = Convert.ToDecimal(value, provider);
                return true;
            }
            catch {
                result = 0;
                return false;
            }
        }


        /// <summary>
        /// Only invalidates: the stored value stays until recomputed or set again.
        /// </summary>
        public void Reset() {
            isValid = false;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SummaryValue"));
            ValueChanged?.Invoke();
        }

        object ICloneable.Clone() {
            return Clone();
        }
        /// <summary>
        /// The copy takes only the settings; the value, row handles, IsGroupSummary and
        /// ValueChanged are not carried over, and it starts invalid.
        /// </summary>
        public DataSummary Clone() {
            return new DataSummary(FieldName) {
                Type = this.Type,
                IgnoreNullValues = this.IgnoreNullValues,
                IsValid = false,
                DisplayFormat = this.DisplayFormat
            };
        }
    }
}
