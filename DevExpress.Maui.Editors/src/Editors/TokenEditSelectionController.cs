/*
 * Keeps the editor's three selection properties (selected indexes, selected items and selected
 * values) consistent with each other. When one property changes, the matching UpdateSelectionFrom*
 * method resolves it against the editor's item collection and rewrites the other two. If
 * resolution fails because the data is not there yet, the input is kept in one of three pending
 * lists and the method returns false. ApplyPendings later writes those lists back onto the editor.
 * CommitChanges applies selection deltas to the selected items under the editor's property locker,
 * then derives the other two properties from the result.
 */
using System.Linq;

namespace DevExpress.Maui.Editors {
	/// <summary>
	/// One instance belongs to one editor and reads its CollectionWrapper, ValueMember and the
	/// three selection properties.
	/// </summary>
	internal class TokenEditSelectionController {
		/// <summary>
		/// Selections that could not be resolved yet. Any successful UpdateSelectionFrom* call
		/// nulls all three, while a failure fills only its own list, so several can be pending at
		/// once.
		/// </summary>
		private System.Collections.Generic.IList<int> pendingSelectedIndexes;
		private System.Collections.IList pendingSelectedItems;
		private System.Collections.IList pendingSelectedValues;
		/// <summary>
		/// Lazily creates the pending list, then replaces its contents, so repeated failures reuse
		/// one instance and keep only the latest input.
		/// </summary>
		static void UpdatePendingWithValues(ref System.Collections.IList oldValues, System.Collections.IEnumerable newValues) {
			if (oldValues == null) {
				oldValues = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			}
			UpdateWithValues(oldValues, newValues);
		}
		static void UpdatePendingWithValues(ref System.Collections.Generic.IList<int> oldValues, System.Collections.Generic.IEnumerable<int> newValues) {
			if (oldValues == null) {
				oldValues = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<int>();
			}
			UpdateWithValues(oldValues, newValues);
		}
		/// <summary>
		/// Clears the target and refills it in place, so the existing collection instance and
		/// anyone observing it see the new contents; its callers always pass a non-null target.
		/// </summary>
		static void UpdateWithValues(System.Collections.IList oldSelected, System.Collections.IEnumerable newSelected) {
			if (oldSelected == null) {
				oldSelected = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			} else {
				oldSelected.Clear();
			}
			foreach (var item in newSelected) {
				oldSelected.Add(item);
			}
		}
		static void UpdateWithValues(System.Collections.Generic.IList<int> oldSelected, System.Collections.Generic.IEnumerable<int> newSelected) {
			if (oldSelected == null) {
				oldSelected = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<int>();
			} else {
				oldSelected.Clear();
			}
			foreach (var item in newSelected) {
				oldSelected.Add(item);
			}
		}
		/// <summary>
		/// Order-sensitive comparison using default equality, so [1,2] and [2,1] count as
		/// different.
		/// </summary>
		static bool CollectionsAreEqual(System.Collections.IEnumerable first, System.Collections.IEnumerable second) {
			var one = System.Linq.Enumerable.Cast<object>(first);
			var two = System.Linq.Enumerable.Cast<object>(second);
			return System.Linq.Enumerable.SequenceEqual(one, two);
		}
		TokenEdit Editor { get; }
		/// <summary>
		/// The locker is owned by the editor and shared with it, not created per controller.
		/// </summary>
		DevExpress.Maui.Core.Internal.Locker Locker { get { return Editor.PropertyLocker; } }
		public TokenEditSelectionController(TokenEdit tokenEdit) {
			this.Editor = tokenEdit;
		}
		/// <summary>
		/// Each apply writes the stored list back through SetValue. If that set leads to a
		/// successful UpdateSelectionFrom* call, all pending fields are nulled, and the later
		/// checks in this method skip them.
		/// </summary>
		public void ApplyPendings() {
			if (pendingSelectedIndexes != null) {
				ApplyPendingSelectedIndexes();
			}
			if (pendingSelectedItems != null) {
				ApplyPendingSelectedItems();
			}
			if (pendingSelectedValues != null) {
				ApplyPendingSelectedValues();
			}
		}
		/// <summary>
		/// Applies a deselect/select delta to SelectedItems. The locked action keeps the property
		/// writes made here from running the controller's own update logic again.
		/// </summary>
		public void CommitChanges(System.Collections.Generic.IReadOnlyList<object> deselectedItems, System.Collections.Generic.IReadOnlyList<object> selectedItems) {
			Locker.DoLockedActionIfNotLocked(() => {
				System.Collections.Generic.IReadOnlyList<object> newItems = null;
				// The ?? fallback makes oldItems non-null, so the delta is always applied through
				// the Except/Union branch.
				var oldItems = Editor.SelectedItems?.Cast<object>() ?? new System.Collections.ObjectModel.ObservableCollection<object>();
				if (oldItems != null) {
					// Except and Union both drop duplicates and keep first-seen order: old
					// [A,B,B], deselected [B], selected [C,A] gives [A,C]. ToList materializes the
					// result before SelectedItems is cleared and refilled in place, so the
					// deferred query over the old list is not read while it is changing.
					newItems = oldItems.Except(deselectedItems).Union(selectedItems).ToList();
				} else {
					newItems = new System.Collections.ObjectModel.ObservableCollection<object>(selectedItems);
				}
				// An unchanged sequence skips all property writes and the selection event.
				if (!newItems.SequenceEqual(oldItems)) {
					UpdatePropertyWithValues(TokenEdit.SelectedItemsProperty, newItems);
					// Indexes and values are derived from the list now stored in the property, and
					// SelectionChanged is raised only when every item was found in the collection.
					if (UpdateSelectionFromItems(Editor.SelectedItems)) {
						Editor.RaiseSelectionChanged();
					}
				}
				// Chip group selection is refreshed even when nothing changed.
				Editor.SetChipGroupSelection();
			});
		}
		/// <summary>
		/// Null clears the other two properties and counts as success. Otherwise each item is
		/// located by reference or equality in the collection and mapped to its value.
		/// </summary>
		public bool UpdateSelectionFromItems(System.Collections.IList items) {
			if (items == null) {
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedIndexesProperty, null);
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedValuesProperty, null);
				return true;
			}
			var indexes = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<int>();
			var values = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			foreach (var item in items) {
				indexes.Add(Editor.CollectionWrapper.IndexOf(item));
				values.Add(GetValueByItem(item));
			}
			// A single unresolved item, for example one not yet in the items source, leaves both
			// properties untouched and keeps the whole list pending.
			if (indexes.Any(it => it == -1)) {
				UpdatePendingWithValues(ref pendingSelectedItems, items);
				return false;
			}
			// Clearing all pending lists before writing keeps an older pending selection from
			// overriding this resolved one.
			pendingSelectedItems = null;
			pendingSelectedIndexes = null;
			pendingSelectedValues = null;
			UpdatePropertyWithValues(TokenEdit.SelectedIndexesProperty, indexes);
			UpdatePropertyWithValues(TokenEdit.SelectedValuesProperty, values);
			return true;
		}
		/// <summary>
		/// Resolves each value to its item and index. Without ValueMember the value must itself be
		/// an item of the collection's item type; with ValueMember the item is looked up by that
		/// member.
		/// </summary>
		public bool UpdateSelectionFromValues(System.Collections.IList values) {
			if (values == null) {
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedIndexesProperty, null);
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedItemsProperty, null);
				return true;
			}
			var indexes = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<int>();
			var items = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			foreach (var item in values) {
				object resultItem;
				int index;
				if (string.IsNullOrEmpty(Editor.ValueMember)) {
					if (Editor.CollectionWrapper.ItemType.IsAssignableFrom(item.GetType())) {
						index = Editor.CollectionWrapper.IndexOf(item);
						if (index == -1) {
							UpdatePendingWithValues(ref pendingSelectedValues, values);
							return false;
						}
						resultItem = item;
					} else {
						return false;
					}
				} else {
					// A null lookup or a missing index means the item is not available yet, so all
					// values are kept pending.
					resultItem = Editor.CollectionWrapper.ItemByValue(Editor.ValueMember, item);
					if (resultItem == null) {
						UpdatePendingWithValues(ref pendingSelectedValues, values);
						return false;
					}
					index = Editor.CollectionWrapper.IndexOf(resultItem);
					if (index == -1) {
						UpdatePendingWithValues(ref pendingSelectedValues, values);
						return false;
					}
				}
				indexes.Add(index);
				items.Add(resultItem);
			}
			pendingSelectedValues = null;
			pendingSelectedItems = null;
			pendingSelectedIndexes = null;
			UpdatePropertyWithValues(TokenEdit.SelectedIndexesProperty, indexes);
			UpdatePropertyWithValues(TokenEdit.SelectedItemsProperty, items);
			return true;
		}
		/// <summary>
		/// Null clears items and values. Only the upper bound is checked: with Count 3, indexes
		/// [0,4] are stored as pending.
		/// </summary>
		public bool UpdateSelectionFromIndexes(System.Collections.Generic.IList<int> indexes) {
			if (indexes == null) {
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedItemsProperty, null);
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, TokenEdit.SelectedValuesProperty, null);
				return true;
			}
			if (indexes.Any(it => it >= Editor.CollectionWrapper.Count)) {
				UpdatePendingWithValues(ref pendingSelectedIndexes, indexes);
				return false;
			}
			System.Collections.IList items = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			foreach (var item in indexes) {
				items.Add(Editor.CollectionWrapper[item]);
			}
			System.Collections.IList values = new DevExpress.Maui.Core.Internal.ObservableCollectionCore<object>();
			// Without ValueMember each value is the item itself; otherwise the member is read by
			// reflection and the result is added even when the read does not succeed.
			if (string.IsNullOrEmpty(Editor.ValueMember)) {
				foreach (var item in items) {
					values.Add(item);
				}
			} else {
				foreach (var item in items) {
					DevExpress.Maui.Core.Internal.ReflectionUtils.TryGetPropertyValue(item, Editor.ValueMember, out var val);
					values.Add(val);
				}
			}
			pendingSelectedIndexes = null;
			pendingSelectedItems = null;
			pendingSelectedValues = null;
			UpdatePropertyWithValues(TokenEdit.SelectedItemsProperty, items);
			UpdatePropertyWithValues(TokenEdit.SelectedValuesProperty, values);
			return true;
		}
		/// <summary>
		/// These three write through SetValue instead of SetValueFromRenderer, so they behave like
		/// an ordinary property assignment.
		/// </summary>
		void ApplyPendingSelectedValues() {
			Editor.SetValue(TokenEdit.SelectedValuesProperty, pendingSelectedValues);
		}
		void ApplyPendingSelectedItems() {
			Editor.SetValue(TokenEdit.SelectedItemsProperty, pendingSelectedItems);
		}
		void ApplyPendingSelectedIndexes() {
			Editor.SetValue(TokenEdit.SelectedIndexesProperty, pendingSelectedIndexes);
		}
		/// <summary>
		/// Writes a derived list into a selection property with as little change as possible.
		/// </summary>
		void UpdatePropertyWithValues(Microsoft.Maui.Controls.BindableProperty bindableProperty, System.Collections.IEnumerable values) {
			var oldValues = (System.Collections.IList)Editor.GetValue(bindableProperty);
			// If either side is null there is no list to edit, so the whole property value is
			// replaced.
			if (oldValues == null || values == null) {
				DevExpress.Maui.Core.Internal.MauiReflection.Element.SetValueFromRenderer(Editor, bindableProperty, values);
				return;
			}
			// Equal contents cause no write at all; different contents are copied into the
			// existing list so its identity is kept.
			if (!CollectionsAreEqual(oldValues, values))
				UpdateWithValues(oldValues, values);
		}
		/// <summary>
		/// Without ValueMember an item is its own value; otherwise the named member is read by
		/// reflection, as in UpdateSelectionFromIndexes.
		/// </summary>
		object GetValueByItem(object item) {
			object value;
			if (string.IsNullOrEmpty(Editor.ValueMember)) {
				value = item;
			} else {
				DevExpress.Maui.Core.Internal.ReflectionUtils.TryGetPropertyValue(item, Editor.ValueMember, out value);
			}
			return value;
		}
	}
}
