using System;
using System.ComponentModel;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.DataGrid {
    /// <summary>
    /// The grid's columns. Columns are also found by field name (null when none has it), and a
    /// property change of any column in the collection is raised again as ColumnPropertyChanged,
    /// with the column as sender.
    /// </summary>
    public class GridColumnCollection : DXObservableCollection<GridColumn> {
        internal event PropertyChangedEventHandler ColumnPropertyChanged;

        public GridColumnCollection() {
            ItemsAdded += (s, e) => { foreach(var column in e.Items) column.AfterPropertyChanged += OnColumnPropertyChanged; };
            ItemsRemoved += (s, e) => { foreach(var column in e.Items) column.AfterPropertyChanged -= OnColumnPropertyChanged; };
            Clearing += (s, e) => { foreach(var column in this) column.AfterPropertyChanged -= OnColumnPropertyChanged; };
        }

        public GridColumn this[string fieldName] {
            get { return GetColumnByFieldName(fieldName); }
        }

        public GridColumn GetColumnByFieldName(string fieldName) {
            if(string.IsNullOrEmpty(fieldName)) return null;
            foreach(var column in this) {
                if(column.FieldName == fieldName)
                    return column;
            }
            return null;
        }

        void OnColumnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            ColumnPropertyChanged?.Invoke(sender, e);
        }
    }
}
