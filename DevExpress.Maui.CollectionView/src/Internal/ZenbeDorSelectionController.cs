/*
 * Keeps the set of selected visible indexes in step with the owner's SelectionMode, SelectedItem
 * and SelectedItems, and reports added and removed items through the callback. Each notification
 * ends in Update, which rebuilds the selected-item set for the current mode, maps each item to a
 * visible index and diffs it against the previous set. Select toggles a tapped row, and
 * items-source changes drop selected items no longer found. The controller's own edits to the
 * selection run under a locker, so they produce one Update afterward instead of one per change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.CollectionView.Internal {
	public class ZenbeDorSelectionController {
		readonly ZenbeDor owner;
		readonly Action<CollectionViewSelectionChangedEventArgs> onSelectedIndexesChanged;

		public SelectionMode SelectionMode => owner.SelectionMode;
		public object SelectedItem => owner.SelectedItem;
		public IEnumerable SelectedItems => owner.SelectedItems;
		/// <summary>
		/// Visible indexes of the selected items, replaced as a whole on each Update.
		/// </summary>
		public HashSet<int> SelectedIndexes { get; private set; }
		/// <summary>
		/// The selection computed by the last Update, kept as the baseline for the next diff.
		/// </summary>
		HashSet<object> ActualSelectedItems { get; set; } = new HashSet<object>();

		/// <summary>
		/// Update returns at once while this tests true; locked edits call Update once when they
		/// finish.
		/// </summary>
		Locker updateSelectedIndexesLocker = new Locker();

		public ZenbeDorSelectionController(ZenbeDor owner, Action<CollectionViewSelectionChangedEventArgs> onSelectedIndexesChanged) {
			this.owner = owner;
			this.onSelectedIndexesChanged = onSelectedIndexesChanged;
			SelectedIndexes = new HashSet<int>();
		}

		public void OnSelectionModeChanged() {
			Update();
		}

		public void OnSelectedItemChanged() {
			Update();
		}

		/// <summary>
		/// Moving the subscription from the old collection to the new one makes in-place edits to
		/// the selected collection trigger Update.
		/// </summary>
		public void OnSelectedItemsChanged(IEnumerable oldValue, IEnumerable newValue) {
			if(oldValue is INotifyCollectionChanged oldNofity) {
				oldNofity.CollectionChanged -= SelectedItemsOnCollectionChanged;
			}
			if(newValue is INotifyCollectionChanged newNofity) {
				newNofity.CollectionChanged += SelectedItemsOnCollectionChanged;
			}
			Update();
		}

		private void SelectedItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			Update();
		}

		public void OnItemsSourceChanged() {
			// A null source neither prunes the selection nor runs Update.
			if(owner.ItemsSource == null)
				return;
			OnItemsSourceCollectionChanged();
		}

		public void OnItemsSourceCollectionChanged() {
			updateSelectedIndexesLocker.DoLockedAction(() => {
				if(SelectedItem != null) {
					// A single selected item that is no longer in the source is cleared; the
					// SelectedItems pass below still runs.
					if(!owner.FindItemHandle(SelectedItem, out _)) {
						owner.SelectedItem = null;
					}
				}
				if(SelectedItems != null) {
					List<object> removedItems = new List<object>();
					foreach(var item in SelectedItems)
						if(!owner.FindItemHandle(item, out _))
							removedItems.Add(item);

					var coll = SelectedItems;
					// A growable list is edited in place; otherwise the owner gets a new list
					// without the missing items.
					if(coll is IList iList && !iList.IsFixedSize) {
						removedItems.ForEach(x => iList.Remove(x));
					} else {
						owner.SelectedItems = SelectedItems.OfType<object>().Except(removedItems).ToList();
					}
				}
			});
			Update();
		}

		public void OnFilter() {
			Update();
		}

		public void OnGroupSort() {
			Update();
		}

		public void OnGroupExpandCollapse() {
			Update();
		}

		/// <summary>
		/// The visible index tests whether the row is already selected; the item handle fetches the
		/// row itself.
		/// </summary>
		public void Select(int visibleIndex, int itemHandle) {
			switch(SelectionMode) {
				case SelectionMode.Single:
					var containsSingle = SelectedIndexes.Contains(visibleIndex);
					if(!containsSingle) {
						owner.SelectedItem = owner.DataController.GetRow(itemHandle);
					} else {
						// Tapping the already selected item clears it only when
						// AllowDeselectSingleItem is set.
						if(owner.AllowDeselectSingleItem)
							owner.SelectedItem = null;
					}
					// Single mode returns without calling Update itself.
					return;
				case SelectionMode.Multiple:
					var containsMultiple = SelectedIndexes.Contains(visibleIndex);
					var item = owner.DataController.GetRow(itemHandle);

					updateSelectedIndexesLocker.DoLockedAction(() => {
						if(SelectedItems is IList list && !list.IsFixedSize) {
							if(containsMultiple)
								list.Remove(item);
							else
								list.Add(item);
						} else {
							// A null or fixed-size selection is copied into a new list, toggled,
							// and assigned back.
							var resultList = SelectedItems?.OfType<object>().ToList() ?? new List<object>();
							if(containsMultiple)
								resultList.Remove(item);
							else
								resultList.Add(item);
							owner.SelectedItems = resultList;
						}
					});
					break;
				default:
					return;
			}
			// Reached only in Multiple mode, once the locked edit is done.
			Update();
		}

		void Update() {
			if(updateSelectedIndexesLocker)
				return;
			var prevSelectedItems = ActualSelectedItems;
			ActualSelectedItems = CalcActualSelectedItems();
			var currentSelectedItems = ActualSelectedItems;
			var currentSelectedIndexes = CalcSelectedIndexes();
			SelectedIndexes = currentSelectedIndexes;
			// With both sets empty there is nothing to diff and no event.
			if(prevSelectedItems.Count > 0 || currentSelectedItems.Count > 0) {
				List<object> addedItems = new List<object>();
				List<object> removedItems = new List<object>();
				// Example: previous {A, B} and current {B, C} give added [C] and removed [A], so
				// one event is raised.
				foreach(object item in currentSelectedItems)
					if(item != null && !prevSelectedItems.Contains(item))
						addedItems.Add(item);
				foreach(object item in prevSelectedItems)
					if(item != null && !currentSelectedItems.Contains(item))
						removedItems.Add(item);
				if(addedItems.Count != 0 || removedItems.Count != 0) {
					var e = new CollectionViewSelectionChangedEventArgs(addedItems, removedItems);
					onSelectedIndexesChanged(e);
				}
			}
		}

		HashSet<object> CalcActualSelectedItems() {
			switch(SelectionMode) {
				case SelectionMode.Single:
					if(SelectedItem == null)
						return HashSetEmpty;
					return new HashSet<object> { SelectedItem };
				case SelectionMode.Multiple:
					if(SelectedItems == null)
						return HashSetEmpty;
					// Null entries are dropped and duplicates collapse into one.
					return SelectedItems.OfType<object>().Where(x => x != null).ToHashSet();
				default:
					return HashSetEmpty;
			}
		}

		HashSet<int> CalcSelectedIndexes() {
			var set = new HashSet<int>();
			foreach (var o in ActualSelectedItems) {
				// Items FindItemHandle cannot locate add no index.
				if (owner.FindItemHandle(o, out var itemHandle)) {
					set.Add(owner.GetItemVisibleIndexCore(itemHandle));
				}
			}
			return set;
		}

		/// <summary>
		/// A shared empty set, returned and never modified here.
		/// </summary>
		static readonly HashSet<object> HashSetEmpty = new HashSet<object>();
	}
}
