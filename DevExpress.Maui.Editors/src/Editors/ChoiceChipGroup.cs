/*
 * Holds a chip group to one selected chip at a time and exposes that selection as three two-way
 * bindable properties: SelectedChip, SelectedItem and SelectedIndex. A change to any of them runs
 * its Synchronize method inside selectionChangedLocker. That method writes the other two with
 * SetValueFromRenderer, and the selection event is raised once if the lock was free. When a
 * selection can't be applied yet, because IsPendingNeeded says so or no chip matches, it is kept
 * in the pending fields and applied in OnChipAdded when a matching chip arrives. Handlers for
 * added, removed, moved and replaced chips shift SelectedIndex under the lock, so that bookkeeping
 * raises no event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    public class ChoiceChipGroup : SelectableChipGroup {
        /// <summary>
        /// Registers each bindable property below against ChoiceChipGroup, so the change callbacks
        /// receive the group as x.
        /// </summary>
        static readonly BPRegistrar<ChoiceChipGroup> builder = new BPRegistrar<ChoiceChipGroup>();

        /// <summary>
        /// Read by CanChangeChipSelection and OnChipReplaced; while false, the user can't clear the
        /// current selection by tapping the selected chip.
        /// </summary>
        public static readonly BindableProperty AllowDeselectProperty = builder.Create<bool>(nameof(AllowDeselect), false, BindingMode.OneWay);

        public static readonly BindableProperty SelectedItemProperty = builder.Create<object>(nameof(SelectedItem), null, BindingMode.TwoWay, change: (x, ov, nv) => x.OnSelectedItemChanged());
        public static readonly BindableProperty SelectedChipProperty = builder.Create<Chip>(nameof(SelectedChip), null, BindingMode.TwoWay, change: (x, ov, nv) => x.OnSelectedChipChanged());
        /// <summary>
        /// -1 stands for no selection; SynchronizeSelectionFromIndex treats it as a request to
        /// clear the chip and the item.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = builder.Create<int>(nameof(SelectedIndex), -1, BindingMode.TwoWay, change: (x, ov, nv) => x.OnSelectedIndexChanged());

        /// <summary>
        /// Requests that could not be applied yet, one per property. IsChipPended checks them as
        /// each chip is added, and a successful sync clears them.
        /// </summary>
        object pendingSelectedItem;
        Chip pendingSelectedChip;
        /// <summary>
        /// -1 means no pending index, matching the SelectedIndex default.
        /// </summary>
        int pendingSelectedIndex = -1;

        internal static void Init() {
        }

        /// <summary>
        /// The cast holds because CreateActualAppearance below returns a
        /// ChoiceChipGroupActualAppearance.
        /// </summary>
        new public ChoiceChipGroupActualAppearance ActualAppearance => (ChoiceChipGroupActualAppearance)base.ActualAppearance;

        public bool AllowDeselect {
            get { return (bool)GetValue(AllowDeselectProperty); }
            set { SetValue(AllowDeselectProperty, value); }
        }

        public Chip SelectedChip {
            get { return (Chip)GetValue(SelectedChipProperty); }
            set { SetValue(SelectedChipProperty, value); }
        }

        public object SelectedItem {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public int SelectedIndex {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        protected override ChipGroupActualAppearance CreateActualAppearance() {
            return new ChoiceChipGroupActualAppearance(this);
        }
        protected override void OnChipsReset() {
            // The list is taken before the lock so that deselecting chips inside it can't change
            // which chips are counted.
            List<Chip> selectedChips = Chips.Where(it => it.IsSelected).ToList();
            selectionChangedLocker.DoLockedAction(() => {
                // The last selected chip wins. For chips 0, 2 and 5 all selected, chip 5 becomes
                // SelectedChip and chips 0 and 2 are deselected.
                SelectedChip = selectedChips.LastOrDefault();
                if (selectedChips.Count > 1) {
                    for (int i = 0; i < selectedChips.Count - 1; i++)
                        selectedChips[i].IsSelected = false;
                }
            });
        }
        protected override void OnChipAdded(int newIndex) {
            // A new chip becomes the selection if it was already selected or if it matches a
            // remembered request by chip, index or item.
            if (IsChipPended(newIndex) || Chips[newIndex].IsSelected)
                SelectedChip = Chips[newIndex];
            else if (SelectedIndex >= newIndex) {
                selectionChangedLocker.DoLockedAction(() => {
                    SelectedIndex++;
                });
            }
        }
        protected override void OnChipRemoved(int removedIndex, Chip removedChip) {
            // Clearing SelectedChip first makes the chip sync set SelectedIndex to -1 unless
            // IsPendingNeeded, so the shift below is then skipped.
            if (SelectedChip == removedChip) SelectedChip = null;
            // Removing a chip before the selection shifts it left. With SelectedIndex 3, removing
            // index 1 gives 2.
            if (SelectedIndex >= removedIndex) {
                selectionChangedLocker.DoLockedAction(() => {
                    SelectedIndex -= 1;
                });
            }
        }
        protected override void OnChipMoved(int oldIndex, int newIndex) {
            // The selected chip itself moved, so its index simply follows it.
            if (SelectedIndex == oldIndex)
                selectionChangedLocker.DoLockedAction(() => { SelectedIndex = newIndex; });
            else {
                int minIndex, maxIndex;
                if (oldIndex >= newIndex) {
                    minIndex = newIndex;
                    maxIndex = oldIndex;
                } else {
                    minIndex = oldIndex;
                    maxIndex = newIndex;
                }
                // Only chips between the two positions change index. A selection outside that
                // range is unaffected.
                if (SelectedIndex < minIndex || SelectedIndex > maxIndex) return;

                // Moving a chip from 0 to 4 with SelectedIndex 2 gives 1, because chips 1 to 4
                // slide left. Moving from 4 to 1 with SelectedIndex 2 gives 3.
                if (oldIndex < newIndex) selectionChangedLocker.DoLockedAction(() => { SelectedIndex--; });
                else selectionChangedLocker.DoLockedAction(() => { SelectedIndex++; });
            }
        }
        protected override void OnChipReplaced(Chip oldChip, Chip newChip) {
            // The new chip takes over when it replaces the selected chip, or when it arrives
            // selected and nothing else is selected.
            if (oldChip == SelectedChip || SelectedChip == null && newChip.IsSelected)
                SelectedChip = newChip;
            else if (newChip.IsSelected && SelectedChip != null) {
                // A selected newcomer pushes out the existing selection.
                ReplaceSelectedChip(SelectedChip, newChip);
            } else if (!AllowDeselect && SelectedChip == null) {
                // Without AllowDeselect, an empty selection is filled by the incoming chip even if
                // it is not marked selected.
                SelectedChip = newChip;
            }
        }
        protected virtual void OnSelectedChipChanged() {
            bool needToRaiseEvent = false;
            // The sync runs only when the lock is free, so the property writes it makes through
            // SetValueFromRenderer can't start another sync.
            selectionChangedLocker.DoLockedActionIfNotLocked(() => {
                needToRaiseEvent = SynchronizeSelectionFromChip();
            });
            // The event fires only when the sync applied or cleared the selection. A request that
            // was only remembered as pending raises nothing.
            if (needToRaiseEvent) selectionChangedLocker.DoIfNotLocked(() => RaiseSelectionChanged());
        }
        protected virtual void OnSelectedItemChanged() {
            bool needToRaiseEvent = false;
            selectionChangedLocker.DoLockedActionIfNotLocked(() => {
                needToRaiseEvent = SynchronizeSelectionFromItem();
            });
            if (needToRaiseEvent) selectionChangedLocker.DoIfNotLocked(() => RaiseSelectionChanged());
        }
        protected virtual void OnSelectedIndexChanged() {
            bool needToRaiseEvent = false;
            selectionChangedLocker.DoLockedActionIfNotLocked(() => {
                needToRaiseEvent = SynchronizeSelectionFromIndex();
            });
            if (needToRaiseEvent) selectionChangedLocker.DoIfNotLocked(() => RaiseSelectionChanged());
        }
        protected override bool CanChangeChipSelection(Chip chip) {
            // Blocks toggling off the current selection unless AllowDeselect is set. Any other
            // chip defers to the base rule.
            return base.CanChangeChipSelection(chip) && (SelectedChip != chip || AllowDeselect);
        }
        protected override Chip GenerateChipFromData(object item) {
            var chip = base.GenerateChipFromData(item);
            // A single choice is shown by the chip's selected state alone, so generated chips hide
            // the check icon.
            chip.IsCheckIconVisible = false;
            return chip;
        }
        protected void InsertNewSelectedChip(Chip chip) {
            // Skipped while the lock is held. This is how chip toggles made by the sync methods
            // avoid feeding back into the selection.
            selectionChangedLocker.DoIfNotLocked(() => {
                // The previous chip is deselected before SelectedChip changes, so at most one chip
                // is left marked.
                if (SelectedChip != null)
                    SelectedChip.IsSelected = false;
                SelectedChip = chip;
            });
        }
        protected override void OnChipSelectionChanged(object sender, EventArgs e) {
            var senderChip = sender as Chip;
            // The chip reports its own selection. If other chips are still marked, for example
            // after a direct IsSelected write, they are cleared.
            if (senderChip.IsSelected && SelectedChip == senderChip) {
                if (Chips.Count(it => it.IsSelected) > 1) EnsureSingleChipIsSelected();
                return;
            }
            // These branches cover three cases: a first selection, a switch from another chip, and
            // the selected chip being toggled off, which clears the selection.
            if (senderChip.IsSelected && SelectedChip == null)
                InsertNewSelectedChip(senderChip);
            else if (senderChip.IsSelected)
                ReplaceSelectedChip(SelectedChip, senderChip);
            else if (SelectedChip == senderChip)
                InsertNewSelectedChip(null);
            // The base handler runs after the selection properties are updated.
            base.OnChipSelectionChanged(sender, e);
        }
        void EnsureSingleChipIsSelected() {
            // Deselects every marked chip other than SelectedChip. The lock keeps these changes
            // from being treated as user selection.
            selectionChangedLocker.DoLockedAction(() => {
                for (int i = 0; i < Chips.Count; i++)
                    if (Chips[i].IsSelected && SelectedChip != Chips[i]) Chips[i].IsSelected = false;
            });
        }
        /// <summary>
        /// Returns true when the chip at this index matches a remembered request by chip, index or
        /// item, and in that case selects it and fills SelectedIndex and SelectedItem under the
        /// lock so no selection event fires. The item match uses object.Equals, like the
        /// lookup in SynchronizeSelectionFromItem.
        /// </summary>
        bool IsChipPended(int index) {
            var chip = Chips[index];
            if (chip == pendingSelectedChip || index == pendingSelectedIndex || object.Equals(pendingSelectedItem, GetSelectedItem(chip))) {
                selectionChangedLocker.DoLockedAction(() => {
                    chip.IsSelected = true;
                    SelectedIndex = index;
                    SelectedItem = GetSelectedItem(chip);
                });
                return true;
            }
            return false;
        }
        bool SynchronizeSelectionFromItem() {
            // A null item clears the selection, and also drops any pending chip or index.
            if (SelectedItem == null) {
                if (SelectedChip != null)
                    MauiReflection.Element.SetValueFromRenderer(SelectedChip, Chip.IsSelectedProperty, false);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedChipProperty, null);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, -1);
                pendingSelectedChip = null;
                pendingSelectedIndex = -1;
                return true;
            }
            // The first chip whose item equals SelectedItem is used, so duplicate items resolve to
            // the lowest index.
            var chip = Chips.FirstOrDefault(it => object.Equals(GetSelectedItem(it), SelectedItem));
            // If no chip carries the item yet, the item is remembered so that a later added chip
            // with that item gets selected.
            if (IsPendingNeeded() || chip == null) {
                pendingSelectedItem = SelectedItem;
                return false;
            }
            chip.IsSelected = true;
            // SelectedIndex is recomputed with IndexOf rather than kept from earlier state.
            MauiReflection.Element.SetValueFromRenderer(this, SelectedChipProperty, chip);
            MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, Chips.IndexOf(chip));
            pendingSelectedChip = null;
            pendingSelectedItem = null;
            pendingSelectedIndex = -1;
            return true;
        }
        bool SynchronizeSelectionFromChip() {
            // Clearing the chip clears the item and index and any pending requests for them.
            if (SelectedChip == null) {
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, null);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, -1);
                pendingSelectedItem = null;
                pendingSelectedIndex = -1;
                return true;
            }
            // While pending is needed, the chip is only remembered, and IsChipPended selects it
            // when it is added.
            if (IsPendingNeeded()) {
                pendingSelectedChip = SelectedChip;
                return false;
            }
            SelectedChip.IsSelected = true;
            MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, GetSelectedItem(SelectedChip));
            MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, Chips.IndexOf(SelectedChip));
            pendingSelectedChip = null;
            pendingSelectedItem = null;
            pendingSelectedIndex = -1;
            return true;
        }
        bool SynchronizeSelectionFromIndex() {
            if (SelectedIndex == -1) {
                if (SelectedChip != null)
                    MauiReflection.Element.SetValueFromRenderer(SelectedChip, Chip.IsSelectedProperty, false);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedChipProperty, null);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, null);
                pendingSelectedChip = null;
                pendingSelectedItem = null;
                return true;
            }
            // Out-of-range values are kept as pending. With 3 chips, SelectedIndex 5 waits until a
            // chip is inserted at index 5.
            if (IsPendingNeeded() || SelectedIndex < 0 || SelectedIndex >= Chips.Count) {
                pendingSelectedIndex = SelectedIndex;
                return false;
            }
            Chips[SelectedIndex].IsSelected = true;
            // SelectedChip must be written before the next line, because the item is read from the
            // chip just stored.
            MauiReflection.Element.SetValueFromRenderer(this, SelectedChipProperty, Chips[SelectedIndex]);
            MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, GetSelectedItem(SelectedChip));
            pendingSelectedChip = null;
            pendingSelectedItem = null;
            pendingSelectedIndex = -1;
            return true;
        }
        void ReplaceSelectedChip(Chip oldChip, Chip newChip) {
            // The old chip is deselected under the lock, so its selection change does not clear
            // SelectedChip through OnChipSelectionChanged.
            selectionChangedLocker.DoLockedAction(() => {
                oldChip.IsSelected = false;
            });
            InsertNewSelectedChip(newChip);
        }
    }
}
