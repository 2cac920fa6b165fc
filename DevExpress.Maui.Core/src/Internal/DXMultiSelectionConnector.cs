/*
 * Keeps a hash set of selected items in step with an owner's SelectedItem and SelectedItems in
 * both directions. Calls such as Select, Deselect and Clear update the set, then the owner's list,
 * then SelectedItem, which tracks the last list entry. Changes the owner makes arrive through
 * OnSelectedItemChanged, OnSelectedItemsChanged or the list's CollectionChanged and are folded
 * back into the set. Two lockers bracket the connector's own writes so that the notifications
 * those writes cause are not processed again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.Core.Internal {
	public class DXMultiSelectionConnector {
		public interface IOwner {
			object SelectedItem { get; set; }
			IList SelectedItems { get; set; }
			SelectionMode SelectionMode { get; }
			bool AllowDeselectSingleItem { get; }
			void RaiseSelectionChanging(List<object> newItems, List<object> oldItems, out bool cancel);
			void RaiseSelectionChanged(IEnumerable<object> newItems, IEnumerable<object> oldItems);
		}
		/// <summary>
		/// Held during writes to Owner.SelectedItem so OnSelectedItemChanged ignores the
		/// notification that write causes.
		/// </summary>
		readonly Locker ownerSelectedItemLocker = new Locker();
		/// <summary>
		/// Held during edits of Owner.SelectedItems so the list callbacks skip processing the
		/// notifications those edits cause.
		/// </summary>
		readonly Locker ownerSelectedItemsLocker = new Locker();
		IOwner Owner { get; }
		public HashSet<object> SelectedItems { get; } = new HashSet<object>();
		public DXMultiSelectionConnector(IOwner owner) {
			Owner = owner;
		}
		/// <summary>
		/// Creates a list under the lock when none exists; otherwise subscribes, removing the
		/// handler first so that repeated Init calls attach it only once.
		/// </summary>
		public void Init() {
			if(Owner.SelectedItems == null) {
				ownerSelectedItemsLocker.Lock();
				Owner.SelectedItems = new ObservableCollection<object>();
				ownerSelectedItemsLocker.Unlock();
			} else {
				if(Owner.SelectedItems is INotifyCollectionChanged notify) {
					notify.CollectionChanged -= OnSelectedItemsCollectionChanged;
					notify.CollectionChanged += OnSelectedItemsCollectionChanged;
				}
			}
		}
		/// <summary>
		/// Collapses the selection to the new item or to nothing, without raising
		/// SelectionChanging; list [A,B] set to C reports new [C], old [A,B].
		/// </summary>
		public void OnSelectedItemChanged(object ov, object nv) {
			if(ownerSelectedItemLocker) return;
			List<object> oldItems = GetOwnerSelectedItems();
			ClearCore();
			OwnerSelectedItemsClear();
			if(nv != null) {
				SelectCore(nv);
				OwnerSelectedItemsAdd(nv);
			}
			object[] newItems = nv != null ? new[] { nv } : Array.Empty<object>();
			if(oldItems.Count > 0 || newItems.Length > 0) {
				Owner.RaiseSelectionChanged(newItems, oldItems);
			}
		}
		/// <summary>
		/// Moves the subscription to the new list, then rebuilds the set from it unless the
		/// connector made the assignment; null is replaced by an empty List&lt;object&gt;.
		/// </summary>
		public void OnSelectedItemsChanged(IList ov, IList nv) {
			if(ov is INotifyCollectionChanged notifyOld) {
				notifyOld.CollectionChanged -= OnSelectedItemsCollectionChanged;
			}
			if(nv is INotifyCollectionChanged notifyNew) {
				notifyNew.CollectionChanged += OnSelectedItemsCollectionChanged;
			}
			if(nv == null) {
				Owner.SelectedItems = new List<object>();
			} else {
				if(ownerSelectedItemsLocker) return;
				OnSelectedItemsReset();
			}
		}
		/// <summary>
		/// Events that carry item lists are applied incrementally; a Reset carries none, so the set
		/// is rebuilt from the list instead.
		/// </summary>
		void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if(ownerSelectedItemsLocker) return;
			object[] oldItems = e.OldItems?.Cast<object>().ToArray() ?? Array.Empty<object>();
			object[] newItems = e.NewItems?.Cast<object>().ToArray() ?? Array.Empty<object>();
			if(oldItems.Length > 0 || newItems.Length > 0) {
				foreach(var item in oldItems) DeselectCore(item);
				foreach(var item in newItems) SelectCore(item);
				OwnerSelectedItemUpdate();
				Owner.RaiseSelectionChanged(newItems, oldItems);
				return;
			}
			if(e.Action == NotifyCollectionChangedAction.Reset) {
				OnSelectedItemsReset();
				return;
			}
		}
		/// <summary>
		/// Rebuilds the set from the owner's list and reports the difference: set {A,B} with list
		/// [B,C] raises new [C], old [A].
		/// </summary>
		void OnSelectedItemsReset() {
			var selectedItemsCopy = SelectedItems.ToList();
			List<object> oldItems = GetOwnerSelectedItems();
			List<object> newItems = selectedItemsCopy.Except(oldItems).ToList();
			List<object> removedItems = oldItems.Except(selectedItemsCopy).ToList();
			ClearCore();
			foreach(var item in oldItems) SelectCore(item);
			OwnerSelectedItemUpdate();
			Owner.RaiseSelectionChanged(removedItems, newItems);
		}
		public bool IsSelected(object item) {
			return SelectedItems.Contains(item);
		}
		public void SelectOrDeselect(object item) {
			if(!IsSelected(item))
				Select(item, false);
			else
				Deselect(item, false, false);
		}
		public void SetSelected(object item, bool value) {
			if(IsSelected(item) == value) return;
			if(value)
				Select(item, false);
			else
				Deselect(item, false, false);
		}
		/// <summary>
		/// None ignores the call, Single replaces the whole list and Multiple appends; both paths
		/// go through ChangeSelection, so SelectionChanging can cancel them.
		/// </summary>
		public void Select(object item, bool checkIsSelected = true) {
			if(checkIsSelected && IsSelected(item)) return;
			if(Owner.SelectionMode == SelectionMode.None)
				return;
			else if(Owner.SelectionMode == SelectionMode.Single) {
				ChangeSelection(new List<object>() { item }, GetOwnerSelectedItems());
			} else if(Owner.SelectionMode == SelectionMode.Multiple) {
				ChangeSelection(new List<object>() { item }, null);
			}
		}
		/// <summary>
		/// Unless forced, refuses in None mode and when it would empty a one-item list without
		/// AllowDeselectSingleItem; forced calls also skip SelectionChanging.
		/// </summary>
		public void Deselect(object item, bool checkIsSelected = true, bool force = false) {
			if(checkIsSelected && !IsSelected(item)) return;
			if(!force) {
				if(Owner.SelectionMode == SelectionMode.None) return;
				if(Owner.SelectedItems.Count == 1 && !Owner.AllowDeselectSingleItem) return;
			}
			ChangeSelection(null, new List<object>() { item }, raiseSelectionChanging: !force);
		}
		/// <summary>
		/// Nulls count as empty. Removals run before additions, so an item in both lists ends up
		/// selected.
		/// </summary>
		public void ChangeSelection(List<object> newItems, List<object> oldItems, bool raiseSelectionChanging = true, bool raiseSelectionChanged = true) {
			newItems ??= new List<object>();
			oldItems ??= new List<object>();
			if(raiseSelectionChanging) {
				Owner.RaiseSelectionChanging(newItems, oldItems, out var cancel);
				if(cancel) return;
			}
			foreach(var item in oldItems) {
				DeselectCore(item);
				OwnerSelectedItemsRemove(item);
			}
			foreach(var item in newItems) {
				SelectCore(item);
				OwnerSelectedItemsAdd(item);
			}
			OwnerSelectedItemUpdate();
			if(raiseSelectionChanged) Owner.RaiseSelectionChanged(newItems, oldItems);
		}
		/// <summary>
		/// Skips everything, including the event, when the owner's list is already empty.
		/// </summary>
		public void Clear(bool raiseSelectionChanged = true) {
			if(Owner.SelectedItems.Count == 0) return;
			List<object> oldItems = GetOwnerSelectedItems();
			object[] newItems = Array.Empty<object>();
			ClearCore();
			OwnerSelectedItemsClear();
			OwnerSelectedItemUpdate();
			if(raiseSelectionChanged && oldItems.Count > 0)
				Owner.RaiseSelectionChanged(newItems, oldItems);
		}
		void SelectCore(object item) {
			if(SelectedItems.Contains(item)) return;
			SelectedItems.Add(item);
		}
		void DeselectCore(object item) {
			if(!SelectedItems.Contains(item)) return;
			SelectedItems.Remove(item);
		}
		void ClearCore() {
			SelectedItems.Clear();
		}
		List<object> GetOwnerSelectedItems() {
			if(Owner.SelectedItems.Count > 0)
				return Owner.SelectedItems.Cast<object>().ToList();
			return new List<object>();
		}
		/// <summary>
		/// Removes from the end one item at a time, so an observable list raises Remove
		/// notifications rather than a Reset.
		/// </summary>
		void OwnerSelectedItemsClear() {
			ownerSelectedItemsLocker.Lock();
			while(Owner.SelectedItems.Count > 0)
				Owner.SelectedItems.RemoveAt(Owner.SelectedItems.Count - 1);
			ownerSelectedItemsLocker.Unlock();
		}
		void OwnerSelectedItemsAdd(object item) {
			ownerSelectedItemsLocker.Lock();
			Owner.SelectedItems.Add(item);
			ownerSelectedItemsLocker.Unlock();
		}
		void OwnerSelectedItemsRemove(object item) {
			ownerSelectedItemsLocker.Lock();
			Owner.SelectedItems.Remove(item);
			ownerSelectedItemsLocker.Unlock();
		}
		/// <summary>
		/// List [A,B] gives B; an empty list gives null.
		/// </summary>
		void OwnerSelectedItemUpdate() {
			ownerSelectedItemLocker.Lock();
			Owner.SelectedItem = Owner.SelectedItems.Count > 0 ? Owner.SelectedItems[Owner.SelectedItems.Count - 1] : null;
			ownerSelectedItemLocker.Unlock();
		}
	}
}
