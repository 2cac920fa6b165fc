/*
 * Adds selection to a chip group: a tap flips a chip's selected state when the derived group
 * allows it, and that state is copied between each chip and a data-item member named by
 * IsSelectedMember. Ten extra colour properties style chips in the selected and selected-disabled
 * states; they reach each chip through ActualAppearance both when the chip is set up and whenever
 * one of them changes. Chip collection changes are decoded here and passed to five abstract hooks,
 * so derived groups keep their own selection bookkeeping in step. GetSelectedItem is swapped with
 * the items source, so selection is reported either as chips or as their data items.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DevExpress.Maui.Editors.Internal;

namespace DevExpress.Maui.Editors {
	/// <summary>
	/// Derived groups must implement the five collection hooks, and may override
	/// CanChangeChipSelection and RaiseSelectionChanged.
	/// </summary>
	public abstract class SelectableChipGroup : ChipGroup {
		static readonly BPRegistrar<SelectableChipGroup> builder = new BPRegistrar<SelectableChipGroup>();
		/// <summary>
		/// Each selected colour property defaults to DXColor.Default and binds one-way. Chips
		/// receive the value resolved by ActualAppearance, not the raw property value.
		/// </summary>
		public static readonly BindableProperty ChipSelectedBackgroundColorProperty = builder.Create<Color>("ChipSelectedBackgroundColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedTextColorProperty = builder.Create<Color>("ChipSelectedTextColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedBorderColorProperty = builder.Create<Color>("ChipSelectedBorderColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedIconColorProperty = builder.Create<Color>("ChipSelectedIconColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedRemoveIconColorProperty = builder.Create<Color>("ChipSelectedRemoveIconColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedDisabledBackgroundColorProperty = builder.Create<Color>("ChipSelectedDisabledBackgroundColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedDisabledTextColorProperty = builder.Create<Color>("ChipSelectedDisabledTextColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedDisabledBorderColorProperty = builder.Create<Color>("ChipSelectedDisabledBorderColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedDisabledIconColorProperty = builder.Create<Color>("ChipSelectedDisabledIconColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		public static readonly BindableProperty ChipSelectedDisabledRemoveIconColorProperty = builder.Create<Color>("ChipSelectedDisabledRemoveIconColor", DXColor.Default, null, null, null, BindingMode.OneWay);
		/// <summary>
		/// Run by RaiseSelectionChanged right after the SelectionChanged event is raised.
		/// </summary>
		public static readonly BindableProperty SelectionChangedCommandProperty = builder.Create<ICommand>("SelectionChangedCommand", null, null, null, null, BindingMode.OneWay);
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public static readonly BindableProperty SelectionChangedCommandParameterProperty = builder.Create<object>("SelectionChangedCommandParameter", null, null, null, null, BindingMode.OneWay);
		/// <summary>
		/// Name of a property on each data item. UpdateChipDataProperties reads it to set the
		/// chip's IsSelected, and OnChipSelectionChanged writes the chip's state back into it.
		/// </summary>
		public static readonly BindableProperty IsSelectedMemberProperty = builder.Create<string>("IsSelectedMember", null, null, null, null, BindingMode.OneWay);

		protected readonly Locker selectionChangedLocker = new Locker();
		/// <summary>
		/// Replaced by OnItemsSourceChanged. With no items source it returns the chip itself, and
		/// with one it returns the chip's BindingContext, which is null for a null chip.
		/// </summary>
		internal GetSelectedItemHandler GetSelectedItem { get; set; }

		public event EventHandler SelectionChanged;

		public Color ChipSelectedBackgroundColor {
			get => (Color)GetValue(ChipSelectedBackgroundColorProperty);
			set => SetValue(ChipSelectedBackgroundColorProperty, value);
		}
		public Color ChipSelectedTextColor {
			get => (Color)GetValue(ChipSelectedTextColorProperty);
			set => SetValue(ChipSelectedTextColorProperty, value);
		}
		public Color ChipSelectedBorderColor {
			get => (Color)GetValue(ChipSelectedBorderColorProperty);
			set => SetValue(ChipSelectedBorderColorProperty, value);
		}
		public Color ChipSelectedIconColor {
			get => (Color)GetValue(ChipSelectedIconColorProperty);
			set => SetValue(ChipSelectedIconColorProperty, value);
		}
		public Color ChipSelectedRemoveIconColor {
			get => (Color)GetValue(ChipSelectedRemoveIconColorProperty);
			set => SetValue(ChipSelectedRemoveIconColorProperty, value);
		}
		public Color ChipSelectedDisabledBackgroundColor {
			get => (Color)GetValue(ChipSelectedDisabledBackgroundColorProperty);
			set => SetValue(ChipSelectedDisabledBackgroundColorProperty, value);
		}
		public Color ChipSelectedDisabledTextColor {
			get => (Color)GetValue(ChipSelectedDisabledTextColorProperty);
			set => SetValue(ChipSelectedDisabledTextColorProperty, value);
		}
		public Color ChipSelectedDisabledBorderColor {
			get => (Color)GetValue(ChipSelectedDisabledBorderColorProperty);
			set => SetValue(ChipSelectedDisabledBorderColorProperty, value);
		}
		public Color ChipSelectedDisabledIconColor {
			get => (Color)GetValue(ChipSelectedDisabledIconColorProperty);
			set => SetValue(ChipSelectedDisabledIconColorProperty, value);
		}
		public Color ChipSelectedDisabledRemoveIconColor {
			get => (Color)GetValue(ChipSelectedDisabledRemoveIconColorProperty);
			set => SetValue(ChipSelectedDisabledRemoveIconColorProperty, value);
		}
		public ICommand SelectionChangedCommand {
			get => (ICommand)GetValue(SelectionChangedCommandProperty);
			set => SetValue(SelectionChangedCommandProperty, value);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public object SelectionChangedCommandParameter {
			get => GetValue(SelectionChangedCommandParameterProperty);
			set => SetValue(SelectionChangedCommandParameterProperty, value);
		}
		public string IsSelectedMember {
			get => (string)GetValue(IsSelectedMemberProperty);
			set => SetValue(IsSelectedMemberProperty, value);
		}

		/// <summary>
		/// There is no items source yet, so selection starts out reported as chips.
		/// </summary>
		public SelectableChipGroup() {
			GetSelectedItem = GetSelectedItemWhenItemSourceIsNull;
		}
		/// <summary>
		/// The cast holds because CreateActualAppearance returns this subtype. An override that
		/// returned another appearance type would make this getter throw.
		/// </summary>
		public SelectableChipGroupActualAppearance ActualAppearance => (SelectableChipGroupActualAppearance)base.ActualAppearance;
		protected override ChipGroupActualAppearance CreateActualAppearance() {
			return new SelectableChipGroupActualAppearance(this);
		}
		/// <summary>
		/// Base chip properties go first, then every selected and selected-disabled colour from
		/// ActualAppearance. The last call passes false for the remove icon's visibility on every
		/// chip this group sets up.
		/// </summary>
		protected override void ApplyChipProperties(Chip chip) {
			base.ApplyChipProperties(chip);
			ApplyActualPropertyValue(chip, Chip.SelectedBackgroundColorProperty, ActualAppearance.ChipSelectedBackgroundColor);
			ApplyActualPropertyValue(chip, Chip.SelectedTextColorProperty, ActualAppearance.ChipSelectedTextColor);
			ApplyActualPropertyValue(chip, Chip.SelectedBorderColorProperty, ActualAppearance.ChipSelectedBorderColor);
			ApplyActualPropertyValue(chip, Chip.SelectedIconColorProperty, ActualAppearance.ChipSelectedIconColor);
			ApplyActualPropertyValue(chip, Chip.SelectedRemoveIconColorProperty, ActualAppearance.ChipSelectedRemoveIconColor);
			ApplyActualPropertyValue(chip, Chip.SelectedDisabledBackgroundColorProperty, ActualAppearance.ChipSelectedDisabledBackgroundColor);
			ApplyActualPropertyValue(chip, Chip.SelectedDisabledTextColorProperty, ActualAppearance.ChipSelectedDisabledTextColor);
			ApplyActualPropertyValue(chip, Chip.SelectedDisabledBorderColorProperty, ActualAppearance.ChipSelectedDisabledBorderColor);
			ApplyActualPropertyValue(chip, Chip.SelectedDisabledIconColorProperty, ActualAppearance.ChipSelectedDisabledIconColor);
			ApplyActualPropertyValue(chip, Chip.SelectedDisabledRemoveIconColorProperty, ActualAppearance.ChipSelectedDisabledRemoveIconColor);
			ApplyActualPropertyValue(chip, Chip.IsRemoveIconVisibleProperty, false);
		}
		/// <summary>
		/// Copies the chip's new IsSelected into its data item. Nothing is written when the chip
		/// has no binding context, IsSelectedMember is empty, or the group has no ItemsSource. The
		/// result of the reflective set is ignored.
		/// </summary>
		protected virtual void OnChipSelectionChanged(object sender, EventArgs e) {
			Chip item = sender as Chip;
			object data = item.BindingContext;
			if(data != null && !string.IsNullOrEmpty(IsSelectedMember) && ItemsSource != null)
				ReflectionUtils.TrySetPropertyValue(data, IsSelectedMember, item.IsSelected);
		}
		/// <summary>
		/// The selection flips before the base tap handling runs, so that handling sees the new
		/// state. For example, tapping a selected chip leaves it unselected unless
		/// CanChangeChipSelection refuses.
		/// </summary>
		protected override void OnChipTap(object sender, EventArgs e) {
			var chip = sender as Chip;
			if(CanChangeChipSelection(chip))
				chip.IsSelected = !chip.IsSelected;
			base.OnChipTap(sender, e);
		}
		/// <summary>
		/// Returning false keeps the chip's state on tap, but the base tap handling still runs.
		/// </summary>
		protected virtual bool CanChangeChipSelection(Chip chip) {
			return true;
		}
		/// <summary>
		/// Base handling runs first. Each collection action is then mapped to one abstract hook.
		/// Remove and Replace pass on only the first old (and new) chip from the event, along with
		/// the starting indexes.
		/// </summary>
		protected override void OnChipsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			base.OnChipsChanged(sender, e);
			switch(e.Action) {
				case NotifyCollectionChangedAction.Reset:
					OnChipsReset();
					break;
				case NotifyCollectionChangedAction.Add:
					OnChipAdded(e.NewStartingIndex);
					break;
				case NotifyCollectionChangedAction.Remove:
					OnChipRemoved(e.OldStartingIndex, e.OldItems[0] as Chip);
					break;
				case NotifyCollectionChangedAction.Move:
					OnChipMoved(e.OldStartingIndex, e.NewStartingIndex);
					break;
				case NotifyCollectionChangedAction.Replace:
					OnChipReplaced(e.OldItems[0] as Chip, e.NewItems[0] as Chip);
					break;
			}
		}
		/// <summary>
		/// Derived groups update their own selection state in these hooks to match the chip list.
		/// </summary>
		protected abstract void OnChipsReset();
		protected abstract void OnChipAdded(int newIndex);
		protected abstract void OnChipRemoved(int removedIndex, Chip removedChip);
		protected abstract void OnChipMoved(int oldIndex, int newIndex);
		protected abstract void OnChipReplaced(Chip oldChip, Chip newChip);

		/// <summary>
		/// The strategy is swapped before the base call, so anything the base handling triggers
		/// already reports selection in the form that matches the new source.
		/// </summary>
		protected override void OnItemsSourceChanged(IEnumerable ov, IEnumerable nv) {
			if(nv == null)
				GetSelectedItem = GetSelectedItemWhenItemSourceIsNull;
			else
				GetSelectedItem = GetSelectedItemWhenItemSourceIsNotNull;
			base.OnItemsSourceChanged(ov, nv);
		}
		/// <summary>
		/// The base data properties are applied first, and then IsSelected comes from the item's
		/// member. For example, with IsSelectedMember set to "IsChecked" and the item holding true
		/// there, the chip is selected. An empty member name or a failed read leaves the chip
		/// unselected.
		/// </summary>
		protected override void UpdateChipDataProperties(object item, Chip chip) {
			base.UpdateChipDataProperties(item, chip);
			object chipSelected;
			if(string.IsNullOrEmpty(IsSelectedMember) || !ReflectionUtils.TryGetPropertyValue(item, IsSelectedMember, out chipSelected))
				chipSelected = false;
			// A member that holds null leaves the chip unselected. A non-bool value (a string, a
			// number) makes the cast throw, and the chip then falls back to unselected rather than
			// failing the whole item update.
			try {
				chip.IsSelected = (bool?)chipSelected ?? false;
			}
			catch(InvalidCastException) {
				chip.IsSelected = false;
			}
		}
		/// <summary>
		/// True only when there is no ItemsSource and the group holds no chips. Either an items
		/// source or a single chip makes it false.
		/// </summary>
		protected bool IsPendingNeeded() {
			return ItemsSource == null && Chips.Count == 0;
		}
		/// <summary>
		/// Each selected colour property pushes its resolved value to the existing chips at once.
		/// Every property, listed here or not, also goes through the base handling.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			// Base handling runs for every property before the selected-colour cases below.
			base.OnPropertyChanged(propertyName);
			switch(propertyName) {
				case nameof(ChipSelectedBackgroundColor):
					UpdateItemsSelectedBackgroundColor();
					break;
				case nameof(ChipSelectedTextColor):
					UpdateItemsSelectedTextColor();
					break;
				case nameof(ChipSelectedBorderColor):
					UpdateItemsSelectedBorderColor();
					break;
				case nameof(ChipSelectedIconColor):
					UpdateItemsSelectedIconColor();
					break;
				case nameof(ChipSelectedRemoveIconColor):
					UpdateItemsSelectedRemoveIconColor();
					break;
				case nameof(ChipSelectedDisabledBackgroundColor):
					UpdateItemsSelectedDisabledBackgroundColor();
					break;
				case nameof(ChipSelectedDisabledTextColor):
					UpdateItemsSelectedDisabledTextColor();
					break;
				case nameof(ChipSelectedDisabledBorderColor):
					UpdateChipSelectedDisabledBorderColor();
					break;
				case nameof(ChipSelectedDisabledIconColor):
					UpdateChipSelectedDisabledIconColor();
					break;
				case nameof(ChipSelectedDisabledRemoveIconColor):
					UpdateChipSelectedDisabledRemoveIconColor();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Handlers of the event run before the command. The command receives the parameter only if
		/// it was set, and null otherwise.
		/// </summary>
		protected virtual void RaiseSelectionChanged() {
			SelectionChanged?.Invoke(this, EventArgs.Empty);
			ExecuteCommand(SelectionChangedCommand, GetActualChipSelectionChangedCommandParameter());
		}
		/// <summary>
		/// Refreshes the same ten selected colours that ApplyChipProperties sets on new chips, so
		/// existing chips and newly created ones stay consistent after a base colour refresh.
		/// </summary>
		protected override void UpdateAllColors() {
			base.UpdateAllColors();
			UpdateItemsSelectedBackgroundColor();
			UpdateItemsSelectedTextColor();
			UpdateItemsSelectedBorderColor();
			UpdateItemsSelectedIconColor();
			UpdateItemsSelectedRemoveIconColor();
			UpdateItemsSelectedDisabledBackgroundColor();
			UpdateItemsSelectedDisabledTextColor();
			UpdateChipSelectedDisabledBorderColor();
			UpdateChipSelectedDisabledIconColor();
			UpdateChipSelectedDisabledRemoveIconColor();
		}
		/// <summary>
		/// Must stay paired with UnsubscribeFromChipEvents. A chip subscribed twice would write its
		/// selection back to its data item twice per change.
		/// </summary>
		protected override void SubscribeOnChipEvents(Chip chip) {
			base.SubscribeOnChipEvents(chip);
			chip.SelectionChanged += OnChipSelectionChanged;
		}

		/// <summary>
		/// Detaching here stops a removed chip from writing its state into a data item it no longer
		/// shows.
		/// </summary>
		protected override void UnsubscribeFromChipEvents(Chip chip) {
			base.UnsubscribeFromChipEvents(chip);
			chip.SelectionChanged -= OnChipSelectionChanged;
		}
		/// <summary>
		/// Each of these helpers reads from ActualAppearance rather than the raw property, so chips
		/// get the resolved value. ApplyToChips applies it to the chips the group currently holds.
		/// </summary>
		void UpdateItemsSelectedRemoveIconColor() {
			ApplyToChips(chip => chip.SelectedRemoveIconColor = ActualAppearance.ChipSelectedRemoveIconColor);
		}
		void UpdateChipSelectedDisabledRemoveIconColor() {
			ApplyToChips(chip => chip.SelectedDisabledRemoveIconColor = ActualAppearance.ChipSelectedDisabledRemoveIconColor);
		}
		void UpdateItemsSelectedBackgroundColor() {
			ApplyToChips(chip => chip.SelectedBackgroundColor = ActualAppearance.ChipSelectedBackgroundColor);
		}
		void UpdateItemsSelectedTextColor() {
			ApplyToChips(chip => chip.SelectedTextColor = ActualAppearance.ChipSelectedTextColor);
		}
		void UpdateItemsSelectedBorderColor() {
			ApplyToChips(chip => chip.SelectedBorderColor = ActualAppearance.ChipSelectedBorderColor);
		}
		void UpdateItemsSelectedIconColor() {
			ApplyToChips(chip => chip.SelectedIconColor = ActualAppearance.ChipSelectedIconColor);
		}
		void UpdateItemsSelectedDisabledBackgroundColor() {
			ApplyToChips(chip => chip.SelectedDisabledBackgroundColor = ActualAppearance.ChipSelectedDisabledBackgroundColor);
		}
		void UpdateItemsSelectedDisabledTextColor() {
			ApplyToChips(chip => chip.SelectedDisabledTextColor = ActualAppearance.ChipSelectedDisabledTextColor);
		}
		void UpdateChipSelectedDisabledBorderColor() {
			ApplyToChips(chip => chip.SelectedDisabledBorderColor = ActualAppearance.ChipSelectedDisabledBorderColor);
		}
		void UpdateChipSelectedDisabledIconColor() {
			ApplyToChips(chip => chip.SelectedDisabledIconColor = ActualAppearance.ChipSelectedDisabledIconColor);
		}
		/// <summary>
		/// IsSet separates a parameter that was never assigned from one that was assigned, and only
		/// an assigned value is passed to the command.
		/// </summary>
		object GetActualChipSelectionChangedCommandParameter() {
			if(!IsSet(SelectionChangedCommandParameterProperty))
				return null;
			return SelectionChangedCommandParameter;
		}
		/// <summary>
		/// Used while ItemsSource is null, when the chips themselves are the selectable items.
		/// </summary>
		Chip GetSelectedItemWhenItemSourceIsNull(Chip chip) {
			return chip;
		}
		/// <summary>
		/// Used while ItemsSource is set, so selection is reported as the data item each chip
		/// displays.
		/// </summary>
		object GetSelectedItemWhenItemSourceIsNotNull(Chip chip) {
			return chip?.BindingContext;
		}
	}
}
