/*
 * Wraps the data item and row handle of one grid row; each setter raises a change notification
 * only when the new value differs, and items are compared by reference.
 */
using DevExpress.Maui.DataGrid.Internal;

namespace DevExpress.Maui.DataGrid {
    public class RowData : NotificationObject { 
        object item;
        int rowHandle;

        public object Item { 
            get => item;
            internal set  {
                if(item == value)
                    return;
                item = value;
                OnPropertyChanged(nameof(Item));
            }
        }
        public int RowHandle { 
            get => rowHandle;
            internal set  { 
                if(rowHandle == value)
                    return;
                rowHandle = value;
                OnPropertyChanged(nameof(RowHandle));
            }
        }
    }
}
