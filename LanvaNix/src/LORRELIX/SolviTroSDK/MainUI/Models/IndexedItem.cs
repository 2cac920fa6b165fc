/*
 * Wraps an item with its position and a last-item flag.
 */
namespace LORRELIX.SolviTroSDK.MainUI.Models
{
    public class IndexedItem<T>
    {
        public int Index { get; set; }
        public T Item { get; set; }
        public bool IsLastItem { get; set; }
    }
}
