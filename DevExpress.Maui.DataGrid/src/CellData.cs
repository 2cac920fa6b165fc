/*
 * CellData is a change-notifying holder for one cell's value, display text, selection state and
 * data item. Each setter raises PropertyChanged only when the new value differs from the stored
 * one. Setting Value also sets IsValueChanged, and nothing in this class clears that flag.
 * CellIndex identifies a cell by row handle and field name. It compares and hashes only those two
 * fields.
 */
using DevExpress.Maui.DataGrid.Internal;

namespace DevExpress.Maui.DataGrid {
    public class CellData : NotificationObject {
        object _value;
        string _displayText;
        bool _isSelected;
        object _item;
        public object Value {
            get { return _value; }
            set {
                // This comparison is object reference equality. Two separately boxed 5s count as
                // different, so setting the same number again still raises PropertyChanged and
                // sets IsValueChanged.
                if (_value == value) return;
                _value = value;
                IsValueChanged = true;
                OnPropertyChanged(nameof(Value));
            }
        }
        public string DisplayText {
            get { return _displayText; }
            internal set {
                if (_displayText == value) return;
                _displayText = value;
                OnPropertyChanged(nameof(DisplayText));
            }
        }

        public bool IsSelected {
            get { return _isSelected; }
            internal set {
                if (_isSelected == value) return;
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public object Item {
            get { return _item; }
            internal set {
                if (_item == value) return;
                _item = value;
                OnPropertyChanged(nameof(Item));
            }
        }

        public CellIndex Index { get; internal set; }

        public bool IsValueChanged { get; internal set; }
    }
    public struct CellIndex {
        readonly int rowHandle;
        readonly string fieldName;
        /// <summary>
        /// Built fresh on each read from int.MinValue and an empty field name.
        /// </summary>
        public static CellIndex InvalidIndex {
            get { return new CellIndex(int.MinValue, string.Empty); }
        }
        /// <summary>
        /// ColumnIndex is not compared, so indexes that differ only in ColumnIndex are equal.
        /// </summary>
        public static bool operator ==(CellIndex a, CellIndex b) {
            return a.rowHandle == b.rowHandle && a.fieldName == b.fieldName;
        }
        public static bool operator !=(CellIndex a, CellIndex b) {
            return !(a == b);
        }
        public int RowHandle { get { return rowHandle; } }
        public string FieldName { get { return fieldName; } }
        /// <summary>
        /// default(CellIndex) has row handle 0 and a null field name, so it is not equal to
        /// InvalidIndex and reports as valid.
        /// </summary>
        public bool IsValid { get { return this != InvalidIndex; } }
        internal int ColumnIndex { get; set; }
        public CellIndex(int rowHandle, string fieldName) {
            this.fieldName = fieldName;
            this.rowHandle = rowHandle;
            // ColumnIndex starts at -1 here, but a default-constructed struct has 0.
            this.ColumnIndex = -1;
        }
        public override bool Equals(object obj) {
            if(obj == null || obj.GetType() != GetType()) return false;
            CellIndex index = (CellIndex)obj;
            return index.rowHandle == rowHandle && index.fieldName == fieldName;
        }
        public override int GetHashCode() {
            // XORs the row handle with the field name's hash, using 0 for a null name. Like
            // Equals, it ignores ColumnIndex.
            return rowHandle ^ (fieldName == null ? 0 : fieldName.GetHashCode());
        }
    }
}
