/*
 * Multi-select chip group that keeps three views of the selection in step: each chip's IsSelected
 * flag, the two-way bindable SelectedItems and SelectedIndexes lists, and an internal set of
 * SelectionRecords holding index, chip and item for each selected chip. Chip-collection callbacks
 * from the base class and edits to the bound lists both go through MakeSelectionChanges, which
 * first edits the records and then has ApplyChangesFromSelectionRecords rewrite chip flags, both
 * lists, the SelectedChips cache and each data item's IsSelectedMember from them. Indexes or items
 * that cannot be matched because their chips do not exist yet are parked in pending lists and
 * applied as chips are added. Most steps run under selectionChangedLocker, which the list-change
 * handlers check before reacting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public partial class FilterChipGroup : SelectableChipGroup {

        static readonly BPRegistrar<FilterChipGroup> builder = new BPRegistrar<FilterChipGroup>();

        /// <summary>
        /// Assigning a new list re-points the wrapper, so element-level edits of whichever list is
        /// current are observed.
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = builder.Create<IList>("SelectedItems", null,
            onChanged: (x, ov, nv) => { x.OnSelectedItemsChanged(); }, null, null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedIndexesProperty = builder.Create<IList<int>>("SelectedIndexes", null,
            onChanged: (x, ov, nv) => { x.OnSelectedIndexesChanged(); }, null, null, BindingMode.TwoWay);

        public IList SelectedItems {
            get => (IList)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public IList<int> SelectedIndexes {
            get => (IList<int>)GetValue(SelectedIndexesProperty);
            set => SetValue(SelectedIndexesProperty, value);
        }

        /// <summary>
        /// Read-only view of selectedChips, rebuilt in chip order each time
        /// ApplyChangesFromSelectionRecords runs.
        /// </summary>
        public IReadOnlyList<Chip> SelectedChips => selectedChips;

        /// <summary>
        /// Each wrapper forwards CollectionChanged of the list currently assigned to it to the
        /// matching handler below.
        /// </summary>
        readonly CollectionWrapper selectedItemsCollectionWrapper;
        readonly CollectionWrapper selectedIndexesCollectionWrapper;

        /// <summary>
        /// Working copy of the selection during updates: one record per selected chip, whose Index
        /// must be shifted whenever chips are inserted, removed or moved.
        /// </summary>
        readonly SelectionRecords selectionRecords;

        protected List<Chip> selectedChips;

        /// <summary>
        /// Selections requested before a matching chip exists; OnChipAdded consumes entries and
        /// resets the field to null once it is empty.
        /// </summary>
        IList pendingSelectedItems;
        IList<int> pendingSelectedIndexes;

        public FilterChipGroup() {
            selectedChips = new List<Chip>();
            selectionRecords = new SelectionRecords();
            selectedItemsCollectionWrapper = new CollectionWrapper();
            selectedIndexesCollectionWrapper = new CollectionWrapper();
            // Both lists start empty and non-null, so the null branches elsewhere are only reached
            // if a caller assigns null.
            SelectedIndexes = new BindingList<int>();
            SelectedItems = new BindingList<object>();
            selectedItemsCollectionWrapper.CollectionChanged += OnSelectedItemsCollectionChanged;
            selectedIndexesCollectionWrapper.CollectionChanged += OnSelectedIndexesCollectionChanged;
        }

        protected override Chip GenerateChipFromData(object item) {
            var chip = base.GenerateChipFromData(item);
            // Every generated chip has its check icon enabled.
            chip.IsCheckIconVisible = true;
            return chip;
        }

        protected override void OnChipAdded(int newIndex) {
            MakeSelectionChanges(() => {
                // A pending index equal to the new chip's position selects it; the list is dropped
                // when emptied so later additions skip the check.
                if (pendingSelectedIndexes is not null && pendingSelectedIndexes.Remove(newIndex)) {
                    Chips[newIndex].IsSelected = true;
                    if (pendingSelectedIndexes.Count == 0) {
                        pendingSelectedIndexes = null;
                    }
                }
                // Items are matched on the value GetSelectedItem returns for the chip, the same
                // value SelectedItems is filled with.
                if (pendingSelectedItems is not null && pendingSelectedItems.Contains(GetSelectedItem(Chips[newIndex]))) {
                    pendingSelectedItems.Remove(GetSelectedItem(Chips[newIndex]));
                    Chips[newIndex].IsSelected = true;
                    if (pendingSelectedItems.Count == 0) {
                        pendingSelectedItems = null;
                    }
                }
                // Records at or after the new position shift up, and a selected chip also gets its
                // own record. E.g. records at 2 and 5, unselected chip inserted at 3: they become
                // 2 and 6.
                if (Chips[newIndex].IsSelected) {
                    selectionRecords.AddAndUpdateIndexes(GetSelectionRecord(Chips[newIndex]));
                } else {
                    selectionRecords.IncreaseIndexesInRange(new RangeI(newIndex, int.MaxValue));
                }
            });
        }

        protected override void OnChipRemoved(int removedIndex, Chip removedChip) {
            MakeSelectionChanges(() => {
                // With no chips left everything is cleared here, including the bound lists,
                // because ApplyChangesFromSelectionRecords returns early when there are no chips.
                if (Chips.Count == 0) {
                    selectionRecords.Clear();
                    selectedChips.Clear();
                    SelectedIndexes?.Clear();
                    SelectedItems?.Clear();
                } else {
                    // A selected chip's record is removed and later records shift down; otherwise
                    // only the shift is needed. E.g. records 1, 4, 6 and chip 4 removed: 1 and 5
                    // remain.
                    if (selectionRecords.Contains(it => it.Index == removedIndex)) {
                        selectionRecords.RemoveAndUpdateIndexes((it) => it.Index == removedIndex);
                    } else {
                        selectionRecords.DecreaseIndexesInRange(new RangeI(removedIndex, int.MaxValue));
                    }
                }
            });
        }

        /// <summary>
        /// Rebuilds records from the chips' own IsSelected flags, taking indexes from the current
        /// Chips order.
        /// </summary>
        protected override void OnChipsReset() {
            MakeSelectionChanges(() => {
                selectionRecords.Clear();
                foreach(var chip in Chips) {
                    if (chip.IsSelected)
                        selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));

                }
            });
        }

        /// <summary>
        /// Records between the old and new positions shift by one toward the old position, and
        /// the moved chip's record takes the new index.
        /// </summary>
        protected override void OnChipMoved(int oldIndex, int newIndex) {
            MakeSelectionChanges(() => {
                // Only the moved index is edited here; SelectedIndexes is rewritten from the
                // records afterwards by ApplyChangesFromSelectionRecords.
                if (SelectedIndexes.Remove(oldIndex)) {
                    SelectedIndexes.Add(newIndex);
                }
                // Taken out first so the shifting loop skips it. E.g. records 1, 3, 4 and a move
                // from 4 to 1: 1 becomes 2, 3 becomes 4, and the moved record becomes 1.
                var moved = selectionRecords.RemoveWithoutUpdatingIndexes(it => it.Index == oldIndex);
                foreach (var record in selectionRecords) {
                    if (oldIndex > newIndex && record.Index >= newIndex && record.Index < oldIndex) {
                        record.Index++;
                    } else if (oldIndex < newIndex && record.Index > oldIndex && record.Index <= newIndex) {
                        record.Index--;
                    }
                }
                if (moved is not null) {
                    moved.Index = newIndex;
                    selectionRecords.AddWithoutUpdatingIndexes(moved);
                }
            });
        }

        /// <summary>
        /// A replacement keeps the position, so no indexes shift; the old record is found by chip
        /// reference rather than by index.
        /// </summary>
        protected override void OnChipReplaced(Chip oldChip, Chip newChip) {
            MakeSelectionChanges(() => {
                if (oldChip.IsSelected) {
                    selectionRecords.RemoveWithoutUpdatingIndexes(it => it.Chip == oldChip);
                }
                if (newChip.IsSelected) {
                    selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(newChip));
                }
            });
        }

        /// <summary>
        /// A chip toggled directly adds or drops its record; the record's index comes from the
        /// chip's current position.
        /// </summary>
        protected override void OnChipSelectionChanged(object sender, EventArgs e) {
            var chip = sender as Chip;
            MakeSelectionChanges(() => {
                if (chip.IsSelected) {
                    selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));
                } else {
                    selectionRecords.RemoveWithoutUpdatingIndexes(it => it.Chip == chip);
                }
                // selectedChips still holds the state before this change here, since
                // ApplyChangesFromSelectionRecords runs only after the action.
                CleanUpSelectedItems();
            });
        }

        protected override void OnItemsSourceChanged(IEnumerable ov, IEnumerable nv) {
            // A non-empty SelectedItems also counts as a selection to carry over.
            var hasSelectedItems = SelectedItems is { Count: > 0 };
            var hasSelectedIndexes = (SelectedIndexes is { Count: > 0 } || hasSelectedItems);
            // hasChips is true when there are no chips and itemsSourceChanged is true when the new
            // source is null; the XOR requires exactly one of these.
            var hasChips = Chips.Count == 0;
            var itemsSourceChanged = nv == null;
            if (hasSelectedIndexes && (itemsSourceChanged ^ hasChips)) {
                // The base rebuild runs under the locker, then the selection is rebuilt from
                // SelectedItems when it is non-empty, otherwise from SelectedIndexes.
                selectionChangedLocker.DoLockedAction(() => base.OnItemsSourceChanged(ov, nv));
                if (hasSelectedItems)
                    MakeSelectionChanges(() => SynchronizeSelectionFromSelectedItems());
                else
                    MakeSelectionChanges(() => SynchronizeSelectionFromSelectedIndexes());
            } else {
                base.OnItemsSourceChanged(ov, nv);
            }
        }

        protected override void RaiseSelectionChanged() {
            // Notifications for all three selection views are raised before the base selection
            // event.
            OnPropertyChanged(nameof(SelectedItems));
            OnPropertyChanged(nameof(SelectedChips));
            OnPropertyChanged(nameof(SelectedIndexes));
            base.RaiseSelectionChanged();
        }

        void ApplyChangesFromSelectionRecords() {
            // Wrapped in DoLockedActionIfNotLocked, so a call made while the locker is held skips
            // both the rewrite and the event.
            selectionChangedLocker.DoLockedActionIfNotLocked(() => {
                if (Chips.Count == 0) return;
                // New lists are built only for bound lists that are non-null; UpdateWithValues
                // then edits the bound lists in place, so the instances callers hold stay the
                // same.
                var newSelectedIndexes = SelectedIndexes != null ? new List<int>() : null;
                var newSelectedItems = SelectedItems != null ? new List<object>() : null;
                selectedChips.Clear();
                for (int i = 0; i < Chips.Count; i++) {
                    var chip = Chips[i];
                    // Every chip's flag is reset from the records, and selectedChips is rebuilt in
                    // chip order. E.g. records for chips at 3 and 0 yield SelectedIndexes [0, 3].
                    chip.IsSelected = selectionRecords.Contains(it => it.Chip == chip);
                    if (chip.IsSelected) {
                        newSelectedIndexes?.Add(i);
                        newSelectedItems?.Add(GetSelectedItem(chip));
                        selectedChips.Add(chip);
                    }
                    // The flag is mirrored to the data item's property named by IsSelectedMember
                    // when the chip has a binding context.
                    if (chip.BindingContext is not null && IsSelectedMember is not null) {
                        ReflectionUtils.TrySetPropertyValue(chip.BindingContext, IsSelectedMember, chip.IsSelected);
                    }
                }
                if (newSelectedIndexes != null)
                    UpdateWithValues(SelectedIndexes, newSelectedIndexes);
                if (newSelectedItems != null)
                    UpdateWithValues(SelectedItems, newSelectedItems);
            });
            selectionChangedLocker.DoLockedActionIfNotLocked(RaiseSelectionChanged);
        }

        /// <summary>
        /// Acts only when SelectedItems holds more entries than selectedChips; its leading entries
        /// are then overwritten from selectedChips in order.
        /// </summary>
        void CleanUpSelectedItems() {
            if (SelectedItems is null) return;
            if (SelectedItems.Count > selectedChips.Count) {
                selectionChangedLocker.DoLockedActionIfNotLocked(() => {
                    for(int i = 0; i < selectedChips.Count; ++i) {
                        SelectedItems[i] = GetSelectedItem(selectedChips[i]);
                    }
                    for (int i = selectedChips.Count - 1; i >= selectedChips.Count; i--)
                        SelectedItems.RemoveAt(i);
                });
            }
        }

        /// <summary>
        /// The index is taken from Chips.IndexOf when the record is created, so it must be shifted
        /// later if chips move.
        /// </summary>
        SelectionRecord GetSelectionRecord(Chip chip) {
            return new SelectionRecord(Chips.IndexOf(chip), chip, GetSelectedItem(chip));
        }

        /// <summary>
        /// When ItemsSource has been explicitly set to null, selection changes are ignored.
        /// Otherwise the action edits records under the locker, and the result is then pushed to
        /// chips, lists and listeners.
        /// </summary>
        void MakeSelectionChanges(Action action) {
            if (IsSet(ItemsSourceProperty) && ItemsSource is null)
                return;
            selectionChangedLocker.DoLockedActionIfNotLocked(() => action());
            ApplyChangesFromSelectionRecords();
        }

        /// <summary>
        /// Re-pointing the wrapper moves change tracking to the newly assigned list.
        /// </summary>
        void OnSelectedItemsChanged() {
            selectedItemsCollectionWrapper.Collection = SelectedItems;
        }

        void OnSelectedIndexesChanged() {
            selectedIndexesCollectionWrapper.Collection = SelectedIndexes;
        }

        /// <summary>
        /// Skipped while the locker is held, so the group's own writes to SelectedIndexes are not
        /// handled as outside edits. Move notifications leave the selection unchanged.
        /// </summary>
        void OnSelectedIndexesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            selectionChangedLocker.DoIfNotLocked(() => {
                switch(e.Action) {
                    case NotifyCollectionChangedAction.Add:
                            OnSelectedIndexAdd(e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                            OnSelectedIndexRemove();
                        break;
                    case NotifyCollectionChangedAction.Replace:
                            OnSelectedIndexReplace(e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Reset:
                            OnSelectedIndexesReset();
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                }
            });
        }

        void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            selectionChangedLocker.DoIfNotLocked(() => {
                switch (e.Action) {
                    case NotifyCollectionChangedAction.Add:
                            OnSelectedItemAdd(e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Remove:
                            OnSelectedItemRemove();
                        break;
                    case NotifyCollectionChangedAction.Replace:
                            OnSelectedItemReplace(e.NewStartingIndex);
                        break;
                    case NotifyCollectionChangedAction.Reset:
                            OnSelectedItemsReset();
                        break;
                    case NotifyCollectionChangedAction.Move:
                        break;
                }
            });
        }

        /// <summary>
        /// An index beyond the current chips parks the whole SelectedIndexes content as pending,
        /// for OnChipAdded to apply. E.g. with 3 chips, adding 5 waits until a sixth chip arrives.
        /// </summary>
        void OnSelectedIndexAdd(int newStartingIndex) {
            MakeSelectionChanges(() => {
                var newSelectedIndex = SelectedIndexes[newStartingIndex];
                if (newSelectedIndex >= Chips.Count) {
                    UpdatePendingsWithValues(ref pendingSelectedIndexes, SelectedIndexes);
                    return;
                }
                selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(Chips[newSelectedIndex]));
                Chips[newSelectedIndex].IsSelected = true;
            });
        }

        /// <summary>
        /// The event arguments are not read; the record dropped is the first one whose index is no
        /// longer in SelectedIndexes, so one removal unselects at most one chip.
        /// </summary>
        void OnSelectedIndexRemove() {
            MakeSelectionChanges(() => {
                var removed = selectionRecords.RemoveWithoutUpdatingIndexes(it => !SelectedIndexes.Contains(it.Index));
                if (removed is not null)
                    removed.Chip.IsSelected = false;
            });
        }

        /// <summary>
        /// Same lookup as removal, then the value now at the replaced position is selected, or
        /// parked if no chip has that index yet.
        /// </summary>
        void OnSelectedIndexReplace(int newStartingIndex) {
            MakeSelectionChanges(() => {
                var removed = selectionRecords.RemoveWithoutUpdatingIndexes(it => !SelectedIndexes.Contains(it.Index));
                removed.Chip.IsSelected = false;
                var newSelectedIndex = SelectedIndexes[newStartingIndex];
                if (newSelectedIndex >= Chips.Count) {
                    UpdatePendingsWithValues(ref pendingSelectedIndexes, SelectedIndexes);
                    return;
                }
                selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(Chips[newSelectedIndex]));
                selectionChangedLocker.DoLockedActionIfNotLocked(() => Chips[newSelectedIndex].IsSelected = true);
            });
        }

        void OnSelectedIndexesReset() {
            MakeSelectionChanges(() => SynchronizeSelectionFromSelectedIndexes());
        }

        /// <summary>
        /// Before any chips exist the whole list is parked; an item no chip produces is ignored.
        /// </summary>
        void OnSelectedItemAdd(int newStartingIndex) {
            if (Chips.Count == 0) {
                UpdatePendingsWithValues(ref pendingSelectedItems, SelectedItems);
                return;
            }
            var newItem = SelectedItems[newStartingIndex];
            var chip = GetChipByItem(newItem);
            if (chip is null) return;
            MakeSelectionChanges(() => {
                selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));
            });
        }

        /// <summary>
        /// The first record whose item is no longer in SelectedItems is dropped and its chip
        /// unselected.
        /// </summary>
        void OnSelectedItemRemove() {
            MakeSelectionChanges(() => {
                var removed = selectionRecords.RemoveWithoutUpdatingIndexes(it => !SelectedItems.Contains(it.Item));
                if (removed is not null)
                    removed.Chip.IsSelected = false;
            });
        }

        /// <summary>
        /// Drops the record whose item left the list, then selects the chip for the new value if
        /// one exists.
        /// </summary>
        void OnSelectedItemReplace(int newStartingIndex) {
            MakeSelectionChanges(() => {
                var removed = selectionRecords.RemoveWithoutUpdatingIndexes(it => !SelectedItems.Contains(it.Item));
                selectionChangedLocker.DoLockedActionIfNotLocked(() => removed.Chip.IsSelected = false);
                var newSelectedItem = SelectedItems[newStartingIndex];
                var chip = GetChipByItem(newSelectedItem);
                if (chip is null) return;
                selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));
                chip.IsSelected = true;
            });
        }

        void OnSelectedItemsReset() {
            MakeSelectionChanges(() => SynchronizeSelectionFromSelectedItems());
        }

        /// <summary>
        /// A null list clears SelectedItems and both pending lists. Any index past the chips parks
        /// the whole list and leaves the selection unchanged (returns false). Otherwise records,
        /// flags and SelectedItems are rebuilt in chip order. E.g. [2, 0] over 3 chips selects
        /// chips 0 and 2.
        /// </summary>
        bool SynchronizeSelectionFromSelectedIndexes() {
            if (SelectedIndexes is null) {
                SelectedItems?.Clear();
                pendingSelectedIndexes = null;
                pendingSelectedItems = null;
                return true;
            }
            if (SelectedIndexes.Any(it => it >= Chips.Count)) {
                UpdatePendingsWithValues(ref pendingSelectedIndexes, SelectedIndexes);
                return false;
            }
            var selectedItemsToUpdate = new List<object>();
            selectionRecords.Clear();
            for (int i = 0; i < Chips.Count; ++i) {
                var chip = Chips[i];
                if (SelectedIndexes.Contains(i)) {
                    selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));
                    chip.IsSelected = true;
                    selectedItemsToUpdate.Add(GetSelectedItem(chip));
                } else {
                    chip.IsSelected = false;
                }
            }
            pendingSelectedIndexes = null;
            pendingSelectedItems = null;
            selectionChangedLocker.DoLockedAction(() => UpdateWithValues(SelectedItems, selectedItemsToUpdate));
            return true;
        }

        /// <summary>
        /// Counterpart of the index rebuild, keyed on items; with no chips the list is parked.
        /// Every chip whose item appears in SelectedItems is selected.
        /// </summary>
        bool SynchronizeSelectionFromSelectedItems() {
            if (SelectedItems is null) {
                SelectedIndexes?.Clear();
                pendingSelectedIndexes = null;
                pendingSelectedItems = null;
                return true;
            }
            if (Chips.Count == 0) {
                UpdatePendingsWithValues(ref pendingSelectedItems, SelectedItems);
                return false;
            }
            var selectedIndexesToUpdate = new List<int>();
            selectionRecords.Clear();
            for (int i = 0; i < Chips.Count; ++i) {
                var chip = Chips[i];
                if (SelectedItems.Contains(GetSelectedItem(chip))) {
                    chip.IsSelected = true;
                    selectionRecords.AddWithoutUpdatingIndexes(GetSelectionRecord(chip));
                    selectedIndexesToUpdate.Add(i);
                } else {
                    chip.IsSelected = false;
                }
            }
            pendingSelectedItems = null;
            pendingSelectedIndexes = null;
            selectionChangedLocker.DoLockedAction(() => UpdateWithValues(SelectedIndexes, selectedIndexesToUpdate));
            return true;
        }

        /// <summary>
        /// Creates the pending list on first use, then copies newSelected into it.
        /// </summary>
        static void UpdatePendingsWithValues(ref IList oldSelected, IList newSelected) {
            oldSelected ??= new List<object>();
            UpdateWithValues(oldSelected, newSelected);
        }

        static void UpdatePendingsWithValues(ref IList<int> oldSelected, IList<int> newSelected) {
            oldSelected ??= new List<int>();
            UpdateWithValues(oldSelected, newSelected);
        }

        /// <summary>
        /// Rewrites oldSelected in place to equal newSelected: new values are inserted at the
        /// front, pushing old ones back, and everything past newSelected.Count is trimmed. E.g. old
        /// [a, b], new [c]: [c, a, b] after inserting, [c] after trimming. Equal sequences return
        /// early, so no edits happen then.
        /// </summary>
        static void UpdateWithValues(IList oldSelected, IList newSelected) {
            if (oldSelected is null)
                return;
            var oldSelectedOrdered = oldSelected.Cast<object>();
            var newSelectedOrdered = newSelected.Cast<object>();
            if (oldSelectedOrdered.SequenceEqual(newSelectedOrdered))
                return;
            for (int i = 0; i < newSelected.Count; i++) {
                oldSelected.Insert(i, newSelected[i]);
            }
            for (int i = oldSelected.Count - 1; i >= newSelected.Count; i--)
                oldSelected.RemoveAt(i);
        }

        /// <summary>
        /// Same in-place rewrite for int lists, but with no equality check, so the list is edited
        /// even when unchanged.
        /// </summary>
        static void UpdateWithValues(IList<int> oldSelected, IList<int> newSelected) {
            if (oldSelected is null)
                return;
            for (int i = 0; i < newSelected.Count; i++) {
                oldSelected.Insert(i, newSelected[i]);
            }
            for (int i = oldSelected.Count - 1; i >= newSelected.Count; i--)
                oldSelected.RemoveAt(i);
        }

        /// <summary>
        /// Index is mutable because it is shifted as chips move; Chip and Item allow matching by
        /// reference or by value.
        /// </summary>
        class SelectionRecord {
            public Chip Chip { get; set; }

            public int Index { get; set; }

            public object Item { get; set; }

            public SelectionRecord(int index, Chip chip, object item) {
                this.Index = index;
                Chip = chip;
                this.Item = item;
            }
        }

        /// <summary>
        /// Unordered record list: the WithoutUpdatingIndexes methods leave other records untouched,
        /// while the AndUpdate variants shift them for an insertion or deletion at that index.
        /// </summary>
        class SelectionRecords : IEnumerable<SelectionRecord> {
            readonly List<SelectionRecord> records = new List<SelectionRecord>();

            public void AddWithoutUpdatingIndexes(SelectionRecord item) {
                records.Add(item);
            }

            public void AddAndUpdateIndexes(SelectionRecord item) {
                IncreaseIndexesInRange(new RangeI(item.Index, int.MaxValue));
                AddWithoutUpdatingIndexes(item);
            }

            public void Clear() {
                records.Clear();
            }

            public bool Contains(Predicate<SelectionRecord> predicate) {
                foreach (var record in records) {
                    if (predicate(record))
                        return true;
                }
                return false;
            }

            public void MoveSelectedItem(int oldIndex, int newIndex) {
                if (oldIndex < newIndex) {
                    DecreaseIndexesInRange(new RangeI(oldIndex, newIndex));
                } else {
                    IncreaseIndexesInRange(new RangeI(newIndex, oldIndex));
                }
            }

            public IEnumerator<SelectionRecord> GetEnumerator() {
                return records.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() {
                return records.GetEnumerator();
            }

            /// <summary>
            /// Removes the first match and shifts later records down by one; callers check Contains
            /// first because a missing match is not handled here.
            /// </summary>
            public void RemoveAndUpdateIndexes(Predicate<SelectionRecord> predicate) {
                var item = RemoveWithoutUpdatingIndexes(predicate);
                DecreaseIndexesInRange(new RangeI(item.Index + 1, int.MaxValue));
            }

            /// <summary>
            /// Only the first match is removed and returned; returns null when nothing matches.
            /// </summary>
            public SelectionRecord RemoveWithoutUpdatingIndexes(Predicate<SelectionRecord> predicate) {
                for (int i = 0; i < records.Count; ++i) {
                    if (predicate(records[i])) {
                        var record = records[i];
                        records.RemoveAt(i);
                        return record;
                    }
                }
                return null;
            }

            public void IncreaseIndexesInRange(RangeI range) {
                UpdateIndexes(range, i => i += 1);
            }

            public void DecreaseIndexesInRange(RangeI range) {
                UpdateIndexes(range, i => i -= 1);
            }

            /// <summary>
            /// Each record whose index RangeI.IsWithin accepts is replaced by changeIndex's result.
            /// </summary>
            public void UpdateIndexes(RangeI range, Func<int, int> changeIndex) {
                foreach (var record in records) {
                    if (range.IsWithin(record.Index)) {
                        record.Index = changeIndex(record.Index);
                    }
                }
            }
        }
    }
}
