/*
 * Keeps a chip collection free of repeats by throwing when an item already present is inserted,
 * and clears it by removing items one at a time from the end.
 */
using System.Linq;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors {
	class ChipsCollection : DXObservableCollection<Chip> {
		protected override void InsertItem(int index, Chip item) {
			if(this.Any(it => it == item))
				throw new System.InvalidOperationException("You are trying to add an item that is already present in the collection. This collection can only contain unique items.");
			base.InsertItem(index, item);
		}
		protected override void ClearItems() {
			// Clearing goes through RemoveAt item by item, last to first, instead of the base bulk
			// clear.
			for(int i = Count - 1; i >= 0; i--) {
				RemoveAt(i);
			}
		}
	}
}
