/*
 * Holds the pending values and validation errors of one grid row while it is being edited.
 * SetValue runs the ValidateCell event before it stores the value, so handlers see the previous
 * value, and it keeps the handler's message in a private cell-error map. Each write to the
 * observable value map is tracked in ChangedValues and blanks any matching entry in the public
 * Errors map. GetError checks cell errors first, then Errors, and Raise tells bound views that
 * every property changed.
 */
using DevExpress.Maui.Core.Internal;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    public class EditRowViewModel : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
        public EditRowViewModel(DataGridView DataGridView) {
            CellErrors = new Dictionary<string, string>();
            InternalValues.ValueChanged += OnValueChanged;
            this.DataGridView = DataGridView;
            ChangedValues = new List<string>();
        }
        public IDictionary<string, object> Values => InternalValues;
        public CellIndex CellIndex { get; internal set; }
        public DataGridView DataGridView { get; internal set; }
        public object Item { get; internal set; }
        public int RowHandle { get; internal set; }
        internal List<string> ChangedValues { get; set; }
        Dictionary<string, string> CellErrors { get; set; }
        public IDictionary<string, string> Errors { get; } = new Dictionary<string, string>();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This member is obsolete since v22.1 and may stop working in upcoming releases.")]
        public ObservableDictionary<string, bool> ColumnReadOnly { get; } = new ObservableDictionary<string, bool>();
        internal ObservableDictionary<string, object> InternalValues { get; } = new ObservableDictionary<string, object>();

        /// <summary>
        /// Runs for every write to InternalValues. A key is added to ChangedValues once, however
        /// often it changes. A matching Errors entry is set to an empty string rather than removed,
        /// and HasErrors treats that as no error.
        /// </summary>
        void OnValueChanged(object sender, ObservableDictionary<string, object>.ObservableDictionaryEventHandlerArgs e) {
            if(!ChangedValues.Contains(e.Key)) {
                ChangedValues.Add(e.Key);
            }
            if(Errors.ContainsKey(e.Key)) {
                Errors[e.Key] = string.Empty;
            }
        }

        public event EventHandler<ValidateCellEventArgs> ValidateCell;
        /// <summary>
        /// Returns null when no handler is attached. The old value is read from Values before
        /// SetValue writes, so handlers get the value being replaced; a field that has not been set
        /// yet gives null.
        /// </summary>
        internal string RaiseValidateCell(object value, string fieldName) {
            if(ValidateCell == null)
                return null;
            object oldValue = null;
            Values.TryGetValue(fieldName, out oldValue);
            var args = new ValidateCellEventArgs();
            args.Set(value, oldValue, this.Item, fieldName, RowHandle);
            ValidateCell(this, args);
            return args.ErrorContent;
        }
        public string GetDisplayText(object value, string fieldName) { 
            return this.DataGridView.GetCellDisplayText(value, this.CellIndex.RowHandle, fieldName);
        }
        public void Raise() {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// A null or empty message removes the field from the cell-error map, and any other message
        /// replaces its entry. The value is stored even when validation returns a message.
        /// </summary>
        public string SetValue(string fieldName, object value) {
            string error = RaiseValidateCell(value, fieldName);
            Values[fieldName] = value;
            if(string.IsNullOrEmpty(error))
                CellErrors.Remove(fieldName);
            else CellErrors[fieldName] = error;
            return error;
        }

        /// <summary>
        /// Returns an empty string, not null, when Errors holds a cleared entry and there is no
        /// cell error.
        /// </summary>
        public string GetError(string fieldName) {
            string error;
            if(CellErrors.TryGetValue(fieldName, out error))
                return error;
            if(Errors.TryGetValue(fieldName, out error))
                return error;
            return null;
        }
        internal bool HasErrors() {
            return Errors.Any(i => !string.IsNullOrEmpty(i.Value));
        }
        internal bool HasCellErrors() {
            return CellErrors.Count > 0;
        }
    }
}
