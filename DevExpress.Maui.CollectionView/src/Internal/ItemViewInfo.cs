/*
 * View info for a data item, keeping the source object it was built from.
 */
namespace DevExpress.Maui.CollectionView.Internal {
	public class ItemViewInfo : ElementViewInfo {
		public ItemViewInfo(object sourceObject, string text, int itemHandle) : base(text, itemHandle) {
			SourceObject = sourceObject;
		}

		public object SourceObject { get; }
	}
}
