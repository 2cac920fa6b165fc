using System;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Places the item generated for a property: its row, the rows it spans and its order within the row.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataFormItemPositionAttribute : Attribute {
        public DataFormItemPositionAttribute() { }
        public DataFormItemPositionAttribute(int rowOrder, int itemOrderInRow = -1) {
            RowOrder = rowOrder;
            ItemOrderInRow = itemOrderInRow;
        }
        public int RowOrder { get; set; } = -1;
        public int RowSpan { get; set; } = 1;
        public int ItemOrderInRow { get; set; } = -1;
    }
}
