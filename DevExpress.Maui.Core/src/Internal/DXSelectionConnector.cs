/*
 * Keeps SelectedIndex, SelectedItem and SelectedValue consistent against an items source for a
 * single selection. Once loaded, setting any of them leads to SetSelection, which resolves the
 * other two from the source and writes all three under a flag that mutes their change callbacks.
 * It then stores a DXSelectionBundle and raises SelectionChanged if anything changed. Before
 * loading, values are only stored, and ForceLoad resolves them once. After that, collection
 * notifications from the source shift, re-resolve or clear the selection.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Internal {
	public class DXSelectionConnector {
		public enum SelectedItemRemovalBehaviorType {
			MoveSelection,
			ClearSelection,
			FallbackToFirstItem
		}
		#region Properties
		/// <summary>
		/// When false, a request to clear selects the first source item instead, through
		/// CoerceNullSelection.
		/// </summary>
		public bool AllowNullSelection { get; set; } = true;
		/// <summary>
		/// Only MoveSelection is tested; any other value clears the selection when the selected
		/// item is removed.
		/// </summary>
		public SelectedItemRemovalBehaviorType SelectedItemRemovalBehavior { get; set; }
		IEnumerable itemsSource;
		public IEnumerable ItemsSource {
			get { return itemsSource; }
			set { SetPropertyHelper.Set(ref itemsSource, value, OnItemsSourceChanged); }
		}
		int selectedIndex = -1;
		public int SelectedIndex {
			get { return selectedIndex; }
			set { SetSelectedIndexCore(value); }
		}
		object selectedItem;
		public object SelectedItem {
			get { return selectedItem; }
			set { SetSelectedItemCore(value); }
		}
		object selectedValue;
		public object SelectedValue {
			get { return selectedValue; }
			set { SetSelectedValueCore(value); }
		}
		Func<object, object> obtainSelectionValueFromItem;
		public Func<object, object> ObtainSelectionValueFromItem {
			get { return obtainSelectionValueFromItem; }
			set { SetPropertyHelper.Set(ref obtainSelectionValueFromItem, value, OnObtainSelectionValueFromItemChanged); }
		}
		DXSelectionBundle actualSelection = DXSelectionBundle.Empty;
		public DXSelectionBundle ActualSelection => actualSelection;
		#endregion
		#region Events
		public event EventHandler<ValueChangedEventArgs<DXSelectionBundle>> SelectionChanged;
		#endregion
		/// <summary>
		/// Views load on Loaded and other elements on their first ParentChanged; with no parent,
		/// nothing resolves until ForceLoad is called.
		/// </summary>
		public DXSelectionConnector(Element parent = null) {
			if(parent is View view) {
				view.Loaded += OnLoaded;
			} else if(parent != null) {
				parent.ParentChanged += OnLoaded;
			}
		}
		/// <summary>
		/// Runs once. Index takes precedence over item, and item over value; a null source or no
		/// stored value clears the selection.
		/// </summary>
		public void ForceLoad() {
			if(isLoaded)
				return;
			isLoaded = true;
			if(ItemsSource == null)
				ClearSelection();
			else if(SelectedIndex != -1)
				SetSelectedIndex(SelectedIndex);
			else if(SelectedItem != null)
				SetSelectedItem(SelectedItem);
			else if(SelectedValue != null)
				SetSelectedValue(SelectedValue);
			else
				ClearSelection();
		}
		public void Refresh() {
			SetSelectedItem(SelectedItem);
		}
		public void RefreshSelectedValue() {
			SetSelectedValue(GetSelectionValue(SelectedItem));
		}
		#region Event Handlers
		/// <summary>
		/// Moves the collection subscription and, once loaded, drops the selection because it
		/// refers to the old source.
		/// </summary>
		void OnItemsSourceChanged(IEnumerable ov, IEnumerable nv) {
			if(ov is INotifyCollectionChanged notifyOld)
				notifyOld.CollectionChanged -= OnItemsSourceCollectionChanged;
			if(nv is INotifyCollectionChanged notifyNew)
				notifyNew.CollectionChanged += OnItemsSourceCollectionChanged;
			if(!isLoaded)
				return;
			ClearSelection();
		}
		void OnItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if(!isLoaded) return;
			if(e.Action == NotifyCollectionChangedAction.Add) {
				// Insertion at or before the selection shifts it: index 3 with two items inserted
				// at 1 becomes 5.
				if(SelectedItem != null && e.NewStartingIndex <= SelectedIndex)
					SetSelectedIndex(SelectedIndex + e.NewItems.Count);
				// An empty selection is cleared again so that, with AllowNullSelection off, the
				// first item of the new content can be picked.
				if(SelectedIndex == -1)
					ClearSelection();
			} else if(e.Action == NotifyCollectionChangedAction.Move) {
				object oldItem = e.OldItems[0];
				object newItem = e.NewItems[0];
				// Re-resolves the selected item's index after the move.
				if(SelectedItem == oldItem || SelectedItem == newItem || SelectedItem != null)
					SetSelectedItem(SelectedItem);
			} else if(e.Action == NotifyCollectionChangedAction.Replace && e.NewStartingIndex == SelectedIndex) {
				SetSelectedIndex(SelectedIndex);
			} else if(e.Action == NotifyCollectionChangedAction.Remove) {
				// Example: removing two items from index 1 leaves selection 0 alone, treats 1 or 2
				// as removed and shifts 5 to 3.
				int startIndex = e.OldStartingIndex;
				int oldItemsCount = e.OldItems.Count;
				int endIndex = startIndex + oldItemsCount - 1;
				if(SelectedIndex >= startIndex && SelectedIndex <= endIndex) {
					if(SelectedItemRemovalBehavior == SelectedItemRemovalBehaviorType.MoveSelection)
						SetSelectedIndex(startIndex);
					else
						ClearSelection();
				} else if(SelectedIndex > endIndex) {
					SetSelectedIndex(SelectedIndex - oldItemsCount);
				}
			} else if(e.Action == NotifyCollectionChangedAction.Reset) {
				// Reset re-resolves the stored index against the new content.
				SetSelectedIndex(SelectedIndex);
			}
		}
		void OnSelectedIndexChanged(int ov, int nv) {
			// Ignored while SetSelection writes the three properties itself, which keeps those
			// writes from recursing.
			if(!isLoaded || lockSelectionProperties) return;
			SetSelectedIndex(nv);
		}
		void OnSelectedItemChanged(object ov, object nv) {
			if(!isLoaded || lockSelectionProperties) return;
			SetSelectedItem(nv);
		}
		void OnSelectedValueChanged(object ov, object nv) {
			if(!isLoaded || lockSelectionProperties) return;
			SetSelectedValue(nv);
		}
		void OnObtainSelectionValueFromItemChanged() {
			if(!isLoaded)
				return;
			SetSelectedValue(GetSelectionValue(SelectedItem));
		}
		#endregion
		#region Event Handlers
		/// <summary>
		/// Only the Loaded handler is detached; a ParentChanged handler stays, but ForceLoad does
		/// nothing after its first call.
		/// </summary>
		void OnLoaded(object sender, EventArgs args) {
			if(sender is View view)
				view.Loaded -= OnLoaded;
			ForceLoad();
		}
		#endregion
		/// <summary>
		/// Without a selector, the item is its own value.
		/// </summary>
		object GetSelectionValue(object item) {
			if(item == null)
				return null;
			if(ObtainSelectionValueFromItem == null)
				return item;
			return ObtainSelectionValueFromItem(item);
		}
		void SetSelectedIndex(int selectedIndex) {
			if(ItemsSource == null) {
				ClearSelection();
				return;
			}
			// The index is passed by ref so the helper may change it, and the value left in the
			// variable is what gets stored; a null item clears the selection.
			object selectedItem = ItemsSource.ElementAtOrLast(ref selectedIndex);
			if(selectedItem == null) {
				ClearSelection();
				return;
			}
			object selectedValue = GetSelectionValue(selectedItem);
			SetSelection(selectedIndex, selectedItem, selectedValue);
		}
		void SetSelectedItem(object selectedItem) {
			if(ItemsSource == null) {
				ClearSelection();
				return;
			}
			if(!ItemsSource.IndexOrCount(selectedItem, out int selectedIndex)) {
				ClearSelection();
				return;
			}
			object selectedValue = GetSelectionValue(selectedItem);
			SetSelection(selectedIndex, selectedItem, selectedValue);
		}
		/// <summary>
		/// Without a selector, values are items, so this becomes an item lookup; otherwise the
		/// source is searched for an item whose selector result equals the value under
		/// object.Equals.
		/// </summary>
		void SetSelectedValue(object selectedValue) {
			if(ObtainSelectionValueFromItem == null) {
				SetSelectedItem(selectedValue);
				return;
			}
			if(ItemsSource == null) {
				ClearSelection();
				return;
			}
			if(!ItemsSource.IndexOrCount(x => object.Equals(GetSelectionValue(x), selectedValue), out var selectedItem, out var selectedIndex)) {
				ClearSelection();
				return;
			}
			SetSelection(selectedIndex, selectedItem, selectedValue);
		}
		void ClearSelection() {
			SetSelection(-1, null, null);
		}
		/// <summary>
		/// The old bundle is captured first so the event carries both before and after; it fires
		/// when any of the four setters reported a change.
		/// </summary>
		void SetSelection(int selectedIndex, object selectedItem, object selectedValue) {
			CoerceNullSelection(ref selectedIndex, ref selectedItem, ref selectedValue);
			var oldActualSelection = ActualSelection;
			bool changed = false;
			lockSelectionProperties = true;
			changed |= SetSelectedIndexCore(selectedIndex);
			changed |= SetSelectedItemCore(selectedItem);
			changed |= SetSelectedValueCore(selectedValue);
			lockSelectionProperties = false;
			changed |= SetActualSelectionCore(new DXSelectionBundle(selectedIndex, selectedItem, selectedValue));
			if(changed)
				SelectionChanged?.Invoke(this, new ValueChangedEventArgs<DXSelectionBundle>(oldActualSelection, ActualSelection));
		}
		/// <summary>
		/// Only a clearing request is rewritten, and only when the source yields an item at index
		/// 0; an empty source leaves the selection cleared.
		/// </summary>
		void CoerceNullSelection(ref int selectedIndex, ref object selectedItem, ref object selectedValue) {
			if(selectedIndex == -1 && AllowNullSelection == false && ItemsSource != null) {
				int startingIndex = 0;
				var newSelectedItem = ItemsSource.ElementAtOrLast(ref startingIndex);
				if(newSelectedItem == null) return;
				var newSelectedValue = GetSelectionValue(newSelectedItem);
				selectedIndex = startingIndex;
				selectedItem = newSelectedItem;
				selectedValue = newSelectedValue;
			}
		}
		bool SetSelectedIndexCore(int value) => SetPropertyHelper.Set(ref selectedIndex, value, OnSelectedIndexChanged);
		bool SetSelectedItemCore(object value) => SetPropertyHelper.Set(ref selectedItem, value, OnSelectedItemChanged);
		bool SetSelectedValueCore(object value) => SetPropertyHelper.Set(ref selectedValue, value, OnSelectedValueChanged);
		bool SetActualSelectionCore(DXSelectionBundle value) => SetPropertyHelper.Set(ref actualSelection, value);
		#region Fields
		bool lockSelectionProperties;
		bool isLoaded;
		#endregion
	}
}
