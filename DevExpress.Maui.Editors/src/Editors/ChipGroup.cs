/*
 * Shows a group of Chip views and keeps them in step with either a hand-filled Chips collection or
 * a bound ItemsSource. Changes in the source arrive through a CollectionWrapper. They are applied
 * to the chips inside changesLocker, and OnChipsChanged parents, subscribes and styles each chip
 * that is added. Group-level appearance properties are copied to a chip when it joins, but only
 * into properties the chip has not set itself. Later changes to them are pushed to every chip
 * through OnPropertyChanged. Chip gestures are re-raised as group events and then run the matching
 * command, whose parameter defaults to the chip's data item.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
	/// <summary>
	/// Child elements declared in markup go into Chips, so markup-declared chips and a set
	/// ItemsSource cannot be combined: OnItemsSourceChanged throws when chips already exist.
	/// </summary>
	[ContentProperty(nameof(Chips))]
	public class ChipGroup : View, IDXViewController, IAppearanceOwner, IVisualTreeElement {
		/// <summary>
		/// Shared registrar that creates every bindable property below for ChipGroup.
		/// </summary>
		static readonly BPRegistrar<ChipGroup> builder = new BPRegistrar<ChipGroup>();
		/// <summary>
		/// Raised for each chip built from an ItemsSource item, after its text and icon are filled
		/// in but before it is inserted into Chips, so a handler's own property values count as set
		/// locally and are not replaced by group defaults.
		/// </summary>
		public event ChipGenerationEventHandler ChipGeneration;
		/// <summary>
		/// Raised after the chip's item has already been removed, so handlers no longer find the
		/// chip in Chips when that removal succeeded.
		/// </summary>
		public event ChipEventHandler ChipRemoveIconClicked;
		public event ChipEventHandler ChipTap;
		public event ChipEventHandler ChipDoubleTap;
		public event ChipEventHandler ChipLongPress;
		/// <summary>
		/// Raised after chips are added, removed, replaced or reset; a move does not raise it
		/// directly.
		/// </summary>
		internal event EventHandler ChipsCollectionChanged;
		/// <summary>
		/// The Chip* properties act as group defaults. ApplyChipProperties copies them into a new
		/// chip, and the Update methods reached from OnPropertyChanged push later changes to all
		/// chips.
		/// </summary>
		public static readonly BindableProperty ChipBorderThicknessProperty = builder.Create(
			defaultValue: 1.0);
		public static readonly BindableProperty ChipCornerRadiusProperty = builder.Create(
			defaultValue: DXCornerRadius.NullCornerRadius);
		public static readonly BindableProperty ChipCheckIconProperty = builder.Create<ImageSource>(
			defaultValue: null);
		public static readonly BindableProperty ChipRemoveIconProperty = builder.Create<ImageSource>(
			defaultValue: null);
		public static readonly BindableProperty ChipPaddingProperty = builder.Create(
			defaultValue: DXThickness.NullThickness);
		public static readonly BindableProperty ChipIconIndentProperty = builder.Create(
			defaultValue: 0.0);
		public static readonly BindableProperty HorizontalSpacingProperty = builder.Create(
			defaultValue: 0.0);
		public static readonly BindableProperty VerticalSpacingProperty = builder.Create(
			defaultValue: 0.0);
		public static readonly BindableProperty BoxModeProperty = builder.Create(
			defaultValue: BoxMode.Outlined);
		public static readonly BindableProperty ChipBackgroundColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipTextColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipBorderColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipCheckIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipRemoveIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledBackgroundColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledTextColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledBorderColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledCheckIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipDisabledRemoveIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedBackgroundColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedTextColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedBorderColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedCheckIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipPressedRemoveIconColorProperty = builder.Create(
			defaultValue: DXColor.Default);
		public static readonly BindableProperty ChipFontFamilyProperty = builder.Create(
			defaultValue: (string)null);
		public static readonly BindableProperty ChipFontSizeProperty = builder.Create(
			defaultValue: double.MinValue);
		public static readonly BindableProperty FontAutoScalingEnabledProperty = builder.Create(
			defaultValue: true);
		public static readonly BindableProperty ChipFontAttributesProperty = builder.Create(
			defaultValue: FontAttributes.None);
		public static readonly BindableProperty ChipUseRippleEffectProperty = builder.Create(
			defaultValue: true);
		public static readonly BindableProperty ChipIsIconVisibleProperty = builder.Create(
			defaultValue: false);
		internal static readonly BindableProperty ChipIsRemoveIconVisibleProperty = builder.Create(
			defaultValue: false);
		public static readonly BindableProperty ChipRoundedIconProperty = builder.Create(
			defaultValue: true);
		public static readonly BindableProperty ChipIconSizeProperty = builder.Create<Size>(
			defaultValue: default(Size));
		public static readonly BindableProperty PaddingProperty = builder.Create<Thickness>(
			defaultValue: new Thickness(0));
		public static readonly BindableProperty IsScrollBarVisibleProperty = builder.Create<bool>(
			defaultValue: false);
		/// <summary>
		/// The callback hands the new source to the collection wrapper, which then reports its
		/// changes back to this group.
		/// </summary>
		public static readonly BindableProperty ItemsSourceProperty = builder.Create<IEnumerable>(
			defaultValue: null,
			propertyChanged: (x, ov, nv) => x.OnItemsSourceChanged(ov, nv));
		/// <summary>
		/// Changing the member re-reads chip text from every chip's BindingContext instead of
		/// regenerating the chips.
		/// </summary>
		public static readonly BindableProperty DisplayMemberProperty = builder.Create<string>(
			defaultValue: null,
			propertyChanged: (x, ov, nv) => x.UpdateDisplayMember());
		/// <summary>
		/// Changing the member re-reads chip icons from every chip's BindingContext in the same
		/// way.
		/// </summary>
		public static readonly BindableProperty IconMemberProperty = builder.Create<string>(
			defaultValue: null,
			propertyChanged: (x, ov, nv) => x.UpdateIconMember());
		/// <summary>
		/// Assigned to every existing chip when changed, and to each new chip that has no template
		/// of its own.
		/// </summary>
		public static readonly BindableProperty ChipContentTemplateProperty = builder.Create<DataTemplate>(
						defaultValue: null,
						propertyChanged: (x, ov, nv) => x.UpdateChipContentTemplate());
		public static readonly BindableProperty IsMultilineProperty = builder.Create<bool>(
			defaultValue: true);
		public static readonly BindableProperty ChipTapCommandProperty = builder.Create<ICommand>(defaultValue: null);
		/// <summary>
		/// Hidden from designers; when left unset, the tapped chip's data item is passed to the
		/// command instead.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty ChipTapCommandParameterProperty = builder.Create<object>(defaultValue: null);
		public static readonly BindableProperty ChipDoubleTapCommandProperty = builder.Create<ICommand>(defaultValue: null);
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty ChipDoubleTapCommandParameterProperty = builder.Create<object>(defaultValue: null);
		public static readonly BindableProperty ChipLongPressCommandProperty = builder.Create<ICommand>(defaultValue: null);
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty ChipLongPressCommandParameterProperty = builder.Create<object>(defaultValue: null);
		public static readonly BindableProperty ChipRemoveIconClickedCommandProperty = builder.Create<ICommand>(defaultValue: null);
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public static readonly BindableProperty ChipRemoveIconClickedCommandParameterProperty = builder.Create<object>(defaultValue: null);

		/// <summary>
		/// Keeps hot reload informed of chips being added to or removed from this group.
		/// </summary>
		readonly HotReloadHelper hotReloadHelper;
		/// <summary>
		/// Wraps every change the group makes to chips on behalf of ItemsSource;
		/// ValidateChipsChanges runs its check only through DoIfNotLocked on this same locker.
		/// </summary>
		readonly Locker changesLocker;
		/// <summary>
		/// Holds the current ItemsSource and forwards its collection changes to
		/// CollectionWrapperCollectionChangedEventHandler.
		/// </summary>
		protected CollectionWrapper itemsSourceCollectionWrapper;
		/// <summary>
		/// Chips in display order; when ItemsSource is used, index i holds the chip for the i-th
		/// source item, and removal by index depends on that.
		/// </summary>
		internal ChipsCollection chips;
		public double ChipBorderThickness {
			get { return (double)GetValue(ChipBorderThicknessProperty); }
			set { SetValue(ChipBorderThicknessProperty, value); }
		}
		public CornerRadius ChipCornerRadius {
			get { return (CornerRadius)GetValue(ChipCornerRadiusProperty); }
			set { SetValue(ChipCornerRadiusProperty, value); }
		}
		public ImageSource ChipCheckIcon {
			get { return (ImageSource)GetValue(ChipCheckIconProperty); }
			set { SetValue(ChipCheckIconProperty, value); }
		}
		public ImageSource ChipRemoveIcon {
			get { return (ImageSource)GetValue(ChipRemoveIconProperty); }
			set { SetValue(ChipRemoveIconProperty, value); }
		}
		public Color ChipBackgroundColor {
			get { return (Color)GetValue(ChipBackgroundColorProperty); }
			set { SetValue(ChipBackgroundColorProperty, value); }
		}
		public Color ChipTextColor {
			get { return (Color)GetValue(ChipTextColorProperty); }
			set { SetValue(ChipTextColorProperty, value); }
		}
		public Color ChipBorderColor {
			get { return (Color)GetValue(ChipBorderColorProperty); }
			set { SetValue(ChipBorderColorProperty, value); }
		}
		public Color ChipIconColor {
			get { return (Color)GetValue(ChipIconColorProperty); }
			set { SetValue(ChipIconColorProperty, value); }
		}
		public Color ChipCheckIconColor {
			get { return (Color)GetValue(ChipCheckIconColorProperty); }
			set { SetValue(ChipCheckIconColorProperty, value); }
		}
		public Color ChipRemoveIconColor {
			get { return (Color)GetValue(ChipRemoveIconColorProperty); }
			set { SetValue(ChipRemoveIconColorProperty, value); }
		}
		public Color ChipDisabledBackgroundColor {
			get { return (Color)GetValue(ChipDisabledBackgroundColorProperty); }
			set { SetValue(ChipDisabledBackgroundColorProperty, value); }
		}
		public Color ChipDisabledTextColor {
			get { return (Color)GetValue(ChipDisabledTextColorProperty); }
			set { SetValue(ChipDisabledTextColorProperty, value); }
		}
		public Color ChipDisabledBorderColor {
			get { return (Color)GetValue(ChipDisabledBorderColorProperty); }
			set { SetValue(ChipDisabledBorderColorProperty, value); }
		}
		public Color ChipDisabledIconColor {
			get { return (Color)GetValue(ChipDisabledIconColorProperty); }
			set { SetValue(ChipDisabledIconColorProperty, value); }
		}
		public Color ChipDisabledCheckIconColor {
			get { return (Color)GetValue(ChipDisabledCheckIconColorProperty); }
			set { SetValue(ChipDisabledCheckIconColorProperty, value); }
		}
		public Color ChipDisabledRemoveIconColor {
			get { return (Color)GetValue(ChipDisabledRemoveIconColorProperty); }
			set { SetValue(ChipDisabledRemoveIconColorProperty, value); }
		}
		public Color ChipPressedBackgroundColor {
			get { return (Color)GetValue(ChipPressedBackgroundColorProperty); }
			set { SetValue(ChipPressedBackgroundColorProperty, value); }
		}
		public Color ChipPressedTextColor {
			get { return (Color)GetValue(ChipPressedTextColorProperty); }
			set { SetValue(ChipPressedTextColorProperty, value); }
		}
		public Color ChipPressedBorderColor {
			get { return (Color)GetValue(ChipPressedBorderColorProperty); }
			set { SetValue(ChipPressedBorderColorProperty, value); }
		}
		public Color ChipPressedIconColor {
			get { return (Color)GetValue(ChipPressedIconColorProperty); }
			set { SetValue(ChipPressedIconColorProperty, value); }
		}
		public Color ChipPressedCheckIconColor {
			get { return (Color)GetValue(ChipPressedCheckIconColorProperty); }
			set { SetValue(ChipPressedCheckIconColorProperty, value); }
		}
		public Color ChipPressedRemoveIconColor {
			get { return (Color)GetValue(ChipPressedRemoveIconColorProperty); }
			set { SetValue(ChipPressedRemoveIconColorProperty, value); }
		}
		public string ChipFontFamily {
			get { return (string)GetValue(ChipFontFamilyProperty); }
			set { SetValue(ChipFontFamilyProperty, value); }
		}
		[TypeConverter(typeof(FontSizeConverter))]
		public double ChipFontSize {
			get { return (double)GetValue(ChipFontSizeProperty); }
			set { SetValue(ChipFontSizeProperty, value); }
		}
		public bool FontAutoScalingEnabled {
			get { return (bool)GetValue(FontAutoScalingEnabledProperty); }
			set { SetValue(FontAutoScalingEnabledProperty, value); }
		}
		public FontAttributes ChipFontAttributes {
			get { return (FontAttributes)GetValue(ChipFontAttributesProperty); }
			set { SetValue(ChipFontAttributesProperty, value); }
		}
		public bool ChipUseRippleEffect {
			get { return (bool)GetValue(ChipUseRippleEffectProperty); }
			set { SetValue(ChipUseRippleEffectProperty, value); }
		}
		public bool ChipIsIconVisible {
			get { return (bool)GetValue(ChipIsIconVisibleProperty); }
			set { SetValue(ChipIsIconVisibleProperty, value); }
		}
		internal bool ChipIsRemoveIconVisible {
			get { return (bool)GetValue(ChipIsRemoveIconVisibleProperty); }
			set { SetValue(ChipIsRemoveIconVisibleProperty, value); }
		}
		public BoxMode BoxMode {
			get { return (BoxMode)GetValue(BoxModeProperty); }
			set { SetValue(BoxModeProperty, value); }
		}
		public DataTemplate ChipContentTemplate {
			get { return (DataTemplate)GetValue(ChipContentTemplateProperty); }
			set { SetValue(ChipContentTemplateProperty, value); }
		}
		public bool ChipRoundedIcon {
			get { return (bool)GetValue(ChipRoundedIconProperty); }
			set { SetValue(ChipRoundedIconProperty, value); }
		}
		public Size ChipIconSize {
			get { return (Size)GetValue(ChipIconSizeProperty); }
			set { SetValue(ChipIconSizeProperty, value); }
		}
		public Thickness Padding {
			get { return (Thickness)GetValue(PaddingProperty); }
			set { SetValue(PaddingProperty, value); }
		}
		public bool IsScrollBarVisible {
			get { return (bool)GetValue(IsScrollBarVisibleProperty); }
			set { SetValue(IsScrollBarVisibleProperty, value); }
		}
		public Thickness ChipPadding {
			get { return (Thickness)GetValue(ChipPaddingProperty); }
			set { SetValue(ChipPaddingProperty, value); }
		}
		public double ChipIconIndent {
			get { return (double)GetValue(ChipIconIndentProperty); }
			set { SetValue(ChipIconIndentProperty, value); }
		}
		public double HorizontalSpacing {
			get { return (double)GetValue(HorizontalSpacingProperty); }
			set { SetValue(HorizontalSpacingProperty, value); }
		}
		public double VerticalSpacing {
			get { return (double)GetValue(VerticalSpacingProperty); }
			set { SetValue(VerticalSpacingProperty, value); }
		}
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public string DisplayMember {
			get { return (string)GetValue(DisplayMemberProperty); }
			set { SetValue(DisplayMemberProperty, value); }
		}
		public string IconMember {
			get { return (string)GetValue(IconMemberProperty); }
			set { SetValue(IconMemberProperty, value); }
		}
		public bool IsMultiline {
			get { return (bool)GetValue(IsMultilineProperty); }
			set { SetValue(IsMultilineProperty, value); }
		}
		/// <summary>
		/// Set once in the constructor to UpdateViewContainersSize, so internal callers can report
		/// a platform size change.
		/// </summary>
		internal Action PlatformSizeChangedAction { get; }
		public ICommand ChipTapCommand {
			get { return (ICommand)GetValue(ChipTapCommandProperty); }
			set { SetValue(ChipTapCommandProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public object ChipTapCommandParameter {
			get { return GetValue(ChipTapCommandParameterProperty); }
			set { SetValue(ChipTapCommandParameterProperty, value); }
		}
		public ICommand ChipDoubleTapCommand {
			get { return (ICommand)GetValue(ChipDoubleTapCommandProperty); }
			set { SetValue(ChipDoubleTapCommandProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public object ChipDoubleTapCommandParameter {
			get { return GetValue(ChipDoubleTapCommandParameterProperty); }
			set { SetValue(ChipDoubleTapCommandParameterProperty, value); }
		}
		public ICommand ChipLongPressCommand {
			get { return (ICommand)GetValue(ChipLongPressCommandProperty); }
			set { SetValue(ChipLongPressCommandProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public object ChipLongPressCommandParameter {
			get { return GetValue(ChipLongPressCommandParameterProperty); }
			set { SetValue(ChipLongPressCommandParameterProperty, value); }
		}
		public ICommand ChipRemoveIconClickedCommand {
			get { return (ICommand)GetValue(ChipRemoveIconClickedCommandProperty); }
			set { SetValue(ChipRemoveIconClickedCommandProperty, value); }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public object ChipRemoveIconClickedCommandParameter {
			get { return GetValue(ChipRemoveIconClickedCommandParameterProperty); }
			set { SetValue(ChipRemoveIconClickedCommandParameterProperty, value); }
		}
		/// <summary>
		/// Runs once, before the first ChipGroup is built or a static member is used.
		/// </summary>
		static ChipGroup() {
			EditorsHandlersRegistrar.Init();
		}
		/// <summary>
		/// CreateActualAppearance is virtual and is called here, so a derived override runs before
		/// the derived constructor body has run.
		/// </summary>
		public ChipGroup() {
			PlatformSizeChangedAction = UpdateViewContainersSize;
			ActualAppearance = CreateActualAppearance();
			itemsSourceCollectionWrapper = new CollectionWrapper();
			itemsSourceCollectionWrapper.CollectionChanged += CollectionWrapperCollectionChangedEventHandler;
			// Both subscriptions below must exist before any chip is added, or added chips would
			// not be parented, styled or reported to hot reload.
			chips = new ChipsCollection();
			changesLocker = new Locker();
			hotReloadHelper = new HotReloadHelper(this);
			chips.CollectionChanged += OnChipsChanged;
			hotReloadHelper.SubscribeChildren(chips);
		}
		public IList<Chip> Chips { get => chips; }
		public ChipGroupActualAppearance ActualAppearance { get; }
		protected virtual ChipGroupActualAppearance CreateActualAppearance() {
			return new ChipGroupActualAppearance(this);
		}
		/// <summary>
		/// Translates each source change into the smallest matching chip change, and falls back to
		/// RefreshData when a change cannot be mapped by index. Running inside the locker keeps
		/// ValidateChipsChanges from treating these edits as user edits.
		/// </summary>
		void CollectionWrapperCollectionChangedEventHandler(object sender, NotifyCollectionChangedEventArgs e) {
			changesLocker.DoLockedAction(() => {
				switch (e.Action) {
					// A single item with NewStartingIndex -1 is appended, because
					// GenerateAndAddChip treats -1 as no position.
					case NotifyCollectionChangedAction.Add:
						AddChip(e.NewItems, e.NewStartingIndex);
						break;
					case NotifyCollectionChangedAction.Remove:
						// A single removed item with a known index deletes one chip. Chips are kept
						// in the same order as the source items, so the index of the removed item
						// is the index of its chip. Any other case falls back to a full resync.
						if (e.OldItems != null && e.OldItems.Count == 1 && e.OldStartingIndex >= 0 && e.OldStartingIndex < chips.Count) {
							DeleteChip(chips[e.OldStartingIndex]);
						}
						else {
							RefreshData();
						}
						break;
					// Looks the chip up by the new item, so replacing A with an unrelated Z finds
					// nothing and falls back to a full refresh.
					case NotifyCollectionChangedAction.Replace:
						UpdateChip(e.NewItems);
						break;
					case NotifyCollectionChangedAction.Move:
						MoveChip(e.OldStartingIndex, e.NewStartingIndex);
						break;
					// Drops every chip and rebuilds from scratch, so ChipGeneration fires again
					// for each item.
					case NotifyCollectionChangedAction.Reset:
						ResetData();
						break;
				}
			});
		}
		/// <summary>
		/// Realigns chips with ItemsSource in one pass, keeping existing chips wherever an
		/// Equals-equal item is found. It does nothing when ItemsSource was never set, so
		/// hand-filled chips survive. A source explicitly set to null clears all chips.
		/// </summary>
		public void RefreshData() {
			if (!IsSet(ItemsSourceProperty)) {
				return;
			}
			changesLocker.DoLockedAction(() => {
				if (ItemsSource == null) {
					ClearChips();
					return;
				}
				// Example: chips for [A,B,C] and source [B,C,D]. B is moved to 0, giving [B,A,C];
				// C is moved to 1, giving [B,C,A]; D is appended and moved to 2, giving [B,C,D,A].
				// The tail loop then deletes A.
				int itemIndex = 0;
				foreach (var item in ItemsSource) {
					if (itemIndex < chips.Count) {
						// The null-conditional covers a null chip slot, which then simply fails to
						// match.
						if (!object.Equals(item, chips[itemIndex]?.BindingContext)) {
							if (TryGetChipIndexByItem(item, out int alreadyCreatedChipIndex)) {
								chips.Move(alreadyCreatedChipIndex, itemIndex);
								UpdateChipDataProperties(item, chips[itemIndex]);
							}
							else {
								// New chips are appended first and then moved into place, because
								// GenerateAndAddChip here is called without an insert index.
								GenerateAndAddChip(item);
								chips.Move(chips.Count - 1, itemIndex);
							}
						}
						else {
							UpdateChipDataProperties(item, chips[itemIndex]);
						}
					}
					else {
						GenerateAndAddChip(item);
					}
					itemIndex++;
				}
				// Walks backwards so deleting does not shift the indices still to be visited.
				for (int i = chips.Count - 1; i >= itemIndex; i--) {
					DeleteChip(chips[i]);
				}
			});
		}
		/// <summary>
		/// Equality is object.Equals, so with duplicate items the first matching chip is returned;
		/// null means no chip carries the item.
		/// </summary>
		public Chip GetChipByItem(object item) {
			if (TryGetChipIndexByItem(item, out int index)) {
				return chips[index];
			}
			return null;
		}
		/// <summary>
		/// A chip that is not in this group gives IndexOf -1 and is ignored.
		/// </summary>
		public void SelectChip(Chip chip) {
			var index = chips.IndexOf(chip);
			SelectChipAtIndex(index);
		}
		/// <summary>
		/// Only sets IsSelected on the chosen chip; other chips are not cleared here.
		/// </summary>
		public void SelectChipAtIndex(int index) {
			if (index < 0 || index >= chips.Count) return;
			chips[index].IsSelected = true;
		}
		/// <summary>
		/// Detaches the source first so no further collection changes arrive, then releases each
		/// chip's parent and event handlers.
		/// </summary>
		public void Dispose() {
			itemsSourceCollectionWrapper.CollectionChanged -= CollectionWrapperCollectionChangedEventHandler;
			itemsSourceCollectionWrapper.Collection = null;
			foreach (var chip in chips) {
				UninitChip(chip);
			}
			// Unsubscribing before Clear keeps the clear out of OnChipsChanged, whose validation
			// would otherwise throw while ItemsSource is set.
			chips.CollectionChanged -= OnChipsChanged;
			hotReloadHelper.UnsubscribeChildren(chips);
			chips.Clear();
		}
		/// <summary>
		/// Clearing first means RefreshData regenerates every chip instead of reusing any.
		/// </summary>
		protected void ResetData() {
			changesLocker.DoLockedAction(() => {
				ClearChips();
				RefreshData();
			});
		}
		/// <summary>
		/// Only a single replaced item that already has a chip is patched in place, with its text
		/// and icon refreshed; anything else resyncs.
		/// </summary>
		protected virtual void UpdateChip(IList newItems) {
			if (newItems.Count == 1 && TryGetChipIndexByItem(newItems[0], out int chipIndex)) {
				UpdateChipDataProperties(newItems[0], chips[chipIndex]);
				return;
			}
			RefreshData();
		}
		/// <summary>
		/// Group padding is copied only when set on the group, so the chip's own default padding is
		/// otherwise kept. Setting it here, before the chip joins, also makes it count as a local
		/// value for ApplyChipProperties.
		/// </summary>
		protected virtual Chip GenerateChipFromData(object item) {
			var chip = new Chip() {
				BindingContext = item
			};
			if (IsSet(ChipPaddingProperty)) {
				chip.Padding = ChipPadding;
			}
			UpdateChipDataProperties(item, chip);
			return chip;
		}
		/// <summary>
		/// Text comes from DisplayMember through reflection, else from item.ToString(), else an
		/// empty string for a null item. Because of the as-casts, a member value that is not a
		/// string gives null text, and one that is not an ImageSource gives no icon.
		/// </summary>
		protected virtual void UpdateChipDataProperties(object item, Chip chip) {
			if (string.IsNullOrEmpty(DisplayMember) ||
				!ReflectionUtils.TryGetPropertyValue(item, DisplayMember, out object displayValue)) {
				displayValue = item?.ToString() ?? "";
			}
			if (string.IsNullOrEmpty(IconMember) || !ReflectionUtils.TryGetPropertyValue(item, IconMember, out object iconSource)) {
				iconSource = null;
			}
			chip.Text = displayValue as string;
			chip.Icon = iconSource as ImageSource;
		}
		/// <summary>
		/// A linear scan using object.Equals, so RefreshData can cost up to the square of the chip
		/// count. The index is -1 when no chip matches.
		/// </summary>
		protected bool TryGetChipIndexByItem(object itemToFind, out int index) {
			foreach (var chip in chips) {
				if (object.Equals(itemToFind, chip.BindingContext)) {
					index = chips.IndexOf(chip);
					return true;
				}
			}
			index = -1;
			return false;
		}
		/// <summary>
		/// Routes each changed chip-default property to the Update method that writes it onto every
		/// chip. ItemsSource, DisplayMember, IconMember and ChipContentTemplate are handled by
		/// their property callbacks instead. Spacing, Padding, IsMultiline and IsScrollBarVisible
		/// are not copied to chips by this class.
		/// </summary>
		protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			switch (propertyName) {
				case nameof(ChipBackgroundColor):
					UpdateChipBackgroundColor();
					break;
				case nameof(IsEnabled):
					UpdateIsEnabled();
					break;
				case nameof(ChipTextColor):
					UpdateChipTextColor();
					break;
				case nameof(ChipBorderColor):
					UpdateChipBorderColor();
					break;
				case nameof(ChipIconColor):
					UpdateChipIconColor();
					break;
				case nameof(ChipCheckIconColor):
					UpdateChipCheckIconColor();
					break;
				case nameof(ChipRemoveIconColor):
					UpdateChipRemoveIconColor();
					break;
				case nameof(ChipDisabledBackgroundColor):
					UpdateChipDisabledBackgroundColor();
					break;
				case nameof(ChipDisabledTextColor):
					UpdateChipDisabledTextColor();
					break;
				case nameof(ChipDisabledBorderColor):
					UpdateChipDisabledBorderColor();
					break;
				case nameof(ChipDisabledIconColor):
					UpdateChipDisabledIconColor();
					break;
				case nameof(ChipDisabledCheckIconColor):
					UpdateChipDisabledCheckIconColor();
					break;
				case nameof(ChipDisabledRemoveIconColor):
					UpdateChipDisabledRemoveIconColor();
					break;
				case nameof(ChipPressedBackgroundColor):
					UpdateChipPressedBackgroundColor();
					break;
				case nameof(ChipPressedTextColor):
					UpdateChipPressedTextColor();
					break;
				case nameof(ChipPressedBorderColor):
					UpdateChipPressedBorderColor();
					break;
				case nameof(ChipPressedIconColor):
					UpdateChipPressedIconColor();
					break;
				case nameof(ChipPressedCheckIconColor):
					UpdateChipPressedCheckIconColor();
					break;
				case nameof(ChipPressedRemoveIconColor):
					UpdateChipPressedRemoveIconColor();
					break;
				case nameof(ChipIconIndent):
					UpdateChipIconIndent();
					break;
				case nameof(ChipRoundedIcon):
					UpdateChipRoundedIcon();
					break;
				case nameof(ChipIconSize):
					UpdateChipIconSize();
					break;
				case nameof(BoxMode):
					UpdateBoxMode();
					break;
				// All four font properties are re-applied together whenever any one of them
				// changes.
				case nameof(ChipFontAttributes):
				case nameof(FontAutoScalingEnabled):
				case nameof(ChipFontFamily):
				case nameof(ChipFontSize):
					UpdateChipFont();
					break;
				case nameof(ChipBorderThickness):
					UpdateChipBorderThickness();
					break;
				case nameof(ChipCornerRadius):
					UpdateChipCornerRadius();
					break;
				case nameof(ChipUseRippleEffect):
					UpdateChipUseRippleEffect();
					break;
				case nameof(ChipIsIconVisible):
					UpdateChipIconVisibility();
					break;
				case nameof(ChipIsRemoveIconVisible):
					UpdateChipRemoveIconVisibility();
					break;
				case nameof(ChipPadding):
					UpdateChipPadding();
					break;
				case nameof(ChipCheckIcon):
					UpdateChipCheckIcon();
					break;
				case nameof(ChipRemoveIcon):
					UpdateChipRemoveIcon();
					break;
			}
			// Called last so base-class handling and PropertyChanged listeners run after the chips
			// are already updated.
			base.OnPropertyChanged(propertyName);
		}
		protected virtual void UpdateIsEnabled() {
			ApplyToChips(chip => chip.IsEnabled = IsEnabled);
		}
		/// <summary>
		/// chips is null until the constructor body assigns it, so property changes raised before
		/// then are ignored. Null entries are skipped as well.
		/// </summary>
		protected void ApplyToChips(Action<Chip> action) {
			if (chips == null) return;
			foreach (var chip in chips) {
				if (chip != null) {
					action(chip);
				}
			}
		}
		/// <summary>
		/// Most values come from ActualAppearance. Check and remove icons, rounded icon, content
		/// template and IsEnabled are read directly from the group. Each value is written only if
		/// the chip has not set it itself.
		/// </summary>
		protected virtual void ApplyChipProperties(Chip chip) {
			ApplyActualPropertyValue(chip, Chip.BorderThicknessProperty, ActualAppearance.ChipBorderThickness);
			ApplyActualPropertyValue(chip, Chip.CornerRadiusProperty, ActualAppearance.ChipCornerRadius);
			ApplyActualPropertyValue(chip, Chip.CheckIconProperty, ChipCheckIcon);
			ApplyActualPropertyValue(chip, Chip.RemoveIconProperty, ChipRemoveIcon);
			ApplyActualPropertyValue(chip, VisualElement.BackgroundColorProperty, ActualAppearance.ChipBackgroundColor);
			ApplyActualPropertyValue(chip, Chip.TextColorProperty, ActualAppearance.ChipTextColor);
			ApplyActualPropertyValue(chip, Chip.BorderColorProperty, ActualAppearance.ChipBorderColor);
			ApplyActualPropertyValue(chip, Chip.IconColorProperty, ActualAppearance.ChipIconColor);
			ApplyActualPropertyValue(chip, Chip.CheckIconColorProperty, ActualAppearance.ChipCheckIconColor);
			ApplyActualPropertyValue(chip, Chip.RemoveIconColorProperty, ActualAppearance.ChipRemoveIconColor);
			ApplyActualPropertyValue(chip, Chip.DisabledBackgroundColorProperty, ActualAppearance.ChipDisabledBackgroundColor);
			ApplyActualPropertyValue(chip, Chip.DisabledTextColorProperty, ActualAppearance.ChipDisabledTextColor);
			ApplyActualPropertyValue(chip, Chip.DisabledBorderColorProperty, ActualAppearance.ChipDisabledBorderColor);
			ApplyActualPropertyValue(chip, Chip.DisabledIconColorProperty, ActualAppearance.ChipDisabledIconColor);
			ApplyActualPropertyValue(chip, Chip.DisabledCheckIconColorProperty, ActualAppearance.ChipDisabledCheckIconColor);
			ApplyActualPropertyValue(chip, Chip.DisabledRemoveIconColorProperty, ActualAppearance.ChipDisabledRemoveIconColor);
			ApplyActualPropertyValue(chip, Chip.PressedBackgroundColorProperty, ActualAppearance.ChipPressedBackgroundColor);
			ApplyActualPropertyValue(chip, Chip.PressedTextColorProperty, ActualAppearance.ChipPressedTextColor);
			ApplyActualPropertyValue(chip, Chip.PressedBorderColorProperty, ActualAppearance.ChipPressedBorderColor);
			ApplyActualPropertyValue(chip, Chip.PressedIconColorProperty, ActualAppearance.ChipPressedIconColor);
			ApplyActualPropertyValue(chip, Chip.PressedCheckIconColorProperty, ActualAppearance.ChipPressedCheckIconColor);
			ApplyActualPropertyValue(chip, Chip.PressedRemoveIconColorProperty, ActualAppearance.ChipPressedRemoveIconColor);
			ApplyActualPropertyValue(chip, Chip.FontFamilyProperty, ActualAppearance.ChipFontFamily);
			ApplyActualPropertyValue(chip, Chip.FontSizeProperty, ActualAppearance.ChipFontSize);
			ApplyActualPropertyValue(chip, Chip.FontAutoScalingEnabledProperty, ActualAppearance.FontAutoScalingEnabled);
			ApplyActualPropertyValue(chip, Chip.FontAttributesProperty, ActualAppearance.ChipFontAttributes);
			ApplyActualPropertyValue(chip, Chip.UseRippleEffectProperty, ActualAppearance.ChipUseRippleEffect);
			ApplyActualPropertyValue(chip, Chip.IconIndentProperty, ActualAppearance.ChipIconIndent);
			ApplyActualPropertyValue(chip, Chip.IsIconVisibleProperty, ActualAppearance.ChipIsIconVisible);
			ApplyActualPropertyValue(chip, Chip.IsRemoveIconVisibleProperty, ActualAppearance.ChipIsRemoveIconVisible);
			ApplyActualPropertyValue(chip, Chip.IconSizeProperty, ActualAppearance.ChipIconSize);
			ApplyActualPropertyValue(chip, Chip.RoundedIconProperty, ChipRoundedIcon);
			ApplyActualPropertyValue(chip, Chip.PaddingProperty, ActualAppearance.ChipPadding);
			ApplyActualPropertyValue(chip, Chip.ContentTemplateProperty, ChipContentTemplate);
			ApplyActualPropertyValue(chip, Chip.IsEnabledProperty, IsEnabled);
		}
		/// <summary>
		/// Example: a chip declared with its own TextColor keeps that color when added, while a
		/// chip with no TextColor receives the group's. The Update methods, in contrast, assign to
		/// every chip.
		/// </summary>
		protected static void ApplyActualPropertyValue(Chip chip, BindableProperty chipProperty, object groupPropertyValue) {
			if (!chip.IsSet(chipProperty)) {
				chip.SetValue(chipProperty, groupPropertyValue);
			}
		}
		/// <summary>
		/// BindingContextChanged is watched so a chip whose data item is swapped while ItemsSource
		/// drives it raises an exception.
		/// </summary>
		protected virtual void SubscribeOnChipEvents(Chip chip) {
			chip.Tap += OnChipTap;
			chip.DoubleTap += OnChipDoubleTap;
			chip.LongPress += OnChipLongPress;
			chip.RemoveIconClicked += OnChipRemoveIconClicked;
			chip.BindingContextChanged += OnChipBindingContextChanged;
		}
		protected virtual void UnsubscribeFromChipEvents(Chip chip) {
			chip.Tap -= OnChipTap;
			chip.DoubleTap -= OnChipDoubleTap;
			chip.LongPress -= OnChipLongPress;
			chip.RemoveIconClicked -= OnChipRemoveIconClicked;
			chip.BindingContextChanged -= OnChipBindingContextChanged;
		}
		/// <summary>
		/// Assigning a source while hand-added chips exist throws. Once a source has been set,
		/// replacing it with another is allowed, because the old value is then not null.
		/// </summary>
		protected virtual void OnItemsSourceChanged(IEnumerable ov, IEnumerable nv) {
			if (ov == null && Chips.Count > 0) {
				ThrowInvalidOperationException("Chips");
			}
			itemsSourceCollectionWrapper.Collection = nv;
		}
		/// <summary>
		/// A null command or one whose CanExecute returns false is skipped silently.
		/// </summary>
		static protected void ExecuteCommand(ICommand command, object parameter) {
			if (command != null && command.CanExecute(parameter)) {
				command.Execute(parameter);
			}
		}
		/// <summary>
		/// Removes the item at the chip's index from an IList source. A notifying source then
		/// reports the removal, and the chip is deleted through the wrapper. Otherwise RefreshData
		/// realigns, and a source that is not an IList keeps the item, so its chip stays. Without
		/// any source, the chip itself is removed.
		/// </summary>
		protected virtual void OnChipRemoveIconTapEventHandler(object sender, EventArgs e) {
			Chip chip = sender as Chip;
			DeleteItem(chips.IndexOf(chip));
			if (ItemsSource != null) {
				if (!IsItemsSourceSupportsNotification()) {
					RefreshData();
				}
			}
			else {
				DeleteChip(chip);
			}
		}
		protected bool IsItemsSourceSupportsNotification() {
			return ItemsSource is IBindingList || ItemsSource is INotifyCollectionChanged;
		}
		/// <summary>
		/// The item is read before removal, so the event and the command still receive it after the
		/// chip may be gone.
		/// </summary>
		protected void OnChipRemoveIconClicked(object sender, EventArgs e) {
			object item = ((Chip)sender).BindingContext;
			OnChipRemoveIconTapEventHandler(sender, e);
			ChipRemoveIconClicked?.Invoke(this, new ChipEventArgs(item, (Chip)sender));
			ExecuteCommand(ChipRemoveIconClickedCommand, GetActualCommandParameter(item, ChipRemoveIconClickedCommandParameterProperty));
		}
		/// <summary>
		/// The event fires before the command, and the command parameter defaults to the chip's
		/// data item.
		/// </summary>
		protected virtual void OnChipLongPress(object sender, EventArgs e) {
			object item = ((Chip)sender).BindingContext;
			ChipLongPress?.Invoke(this, new ChipEventArgs(item, (Chip)sender));
			ExecuteCommand(ChipLongPressCommand, GetActualCommandParameter(item, ChipLongPressCommandParameterProperty));
		}
		protected virtual void OnChipDoubleTap(object sender, EventArgs e) {
			object item = ((Chip)sender).BindingContext;
			ChipDoubleTap?.Invoke(this, new ChipEventArgs(item, (Chip)sender));
			ExecuteCommand(ChipDoubleTapCommand, GetActualCommandParameter(item, ChipDoubleTapCommandParameterProperty));
		}
		protected virtual void OnChipTap(object sender, EventArgs e) {
			object item = ((Chip)sender).BindingContext;
			ChipTap?.Invoke(this, new ChipEventArgs(item, (Chip)sender));
			ExecuteCommand(ChipTapCommand, GetActualCommandParameter(item, ChipTapCommandParameterProperty));
		}
		/// <summary>
		/// Validation runs before any chip is initialised, so a forbidden edit throws before the
		/// chip is parented or subscribed. Only the first old item is released on Remove and
		/// Replace.
		/// </summary>
		protected virtual void OnChipsChanged(object sender, NotifyCollectionChangedEventArgs e) {
			hotReloadHelper.OnChildrenCollectionChanged(sender, e);
			ValidateChipsChanges();
			switch (e.Action) {
				case NotifyCollectionChangedAction.Replace:
					UninitChip(e.OldItems?[0] as Chip);
					InitChip(chips[e.NewStartingIndex]);
					ApplyChipProperties(chips[e.NewStartingIndex]);
					ChipsCollectionChanged?.Invoke(this, EventArgs.Empty);
					break;
				case NotifyCollectionChangedAction.Reset:
					// A Reset carries no list of old chips, so nothing is uninitialised here.
					ChipsCollectionChanged?.Invoke(this, EventArgs.Empty);
					break;
				case NotifyCollectionChangedAction.Remove:
					UninitChip(e.OldItems?[0] as Chip);
					ChipsCollectionChanged?.Invoke(this, EventArgs.Empty);
					break;
				case NotifyCollectionChangedAction.Move:
					// A move does not re-parent anything; it only triggers a realignment, which
					// returns at once when ItemsSource was never set.
					RefreshData();
					break;
				case NotifyCollectionChangedAction.Add:
					InitChip(chips[e.NewStartingIndex]);
					ApplyChipProperties(chips[e.NewStartingIndex]);
					ChipsCollectionChanged?.Invoke(this, EventArgs.Empty);
					break;
			}
		}
		/// <summary>
		/// Re-pushes all eighteen color kinds from ActualAppearance to every chip; BoxMode changes
		/// and appearance changes both use it.
		/// </summary>
		protected virtual void UpdateAllColors() {
			UpdateChipBackgroundColor();
			UpdateChipTextColor();
			UpdateChipBorderColor();
			UpdateChipIconColor();
			UpdateChipCheckIconColor();
			UpdateChipRemoveIconColor();
			UpdateChipDisabledBackgroundColor();
			UpdateChipDisabledTextColor();
			UpdateChipDisabledBorderColor();
			UpdateChipDisabledIconColor();
			UpdateChipDisabledCheckIconColor();
			UpdateChipDisabledRemoveIconColor();
			UpdateChipPressedBackgroundColor();
			UpdateChipPressedTextColor();
			UpdateChipPressedBorderColor();
			UpdateChipPressedIconColor();
			UpdateChipPressedCheckIconColor();
			UpdateChipPressedRemoveIconColor();
		}
		void InitChip(Chip chip) {
			chip.Parent = this;
			SubscribeOnChipEvents(chip);
		}
		/// <summary>
		/// Accepts null because the Remove and Replace branches pass OldItems[0] through an
		/// as-cast.
		/// </summary>
		void UninitChip(Chip chip) {
			if (chip == null)
				return;
			chip.Parent = null;
			UnsubscribeFromChipEvents(chip);
		}
		/// <summary>
		/// A batch of several added items is not inserted piecemeal; the whole list is resynced
		/// instead.
		/// </summary>
		void AddChip(IList newItems, int index) {
			if (newItems.Count == 1) {
				GenerateAndAddChip(newItems[0], index);
				return;
			}
			RefreshData();
		}
		void ClearChips() {
			chips.Clear();
		}
		void DeleteChip(Chip chipToDelete) {
			chips.Remove(chipToDelete);
		}
		/// <summary>
		/// Out-of-range indices and sources that are not an IList are ignored; IndexOf returning -1
		/// lands in the first case.
		/// </summary>
		void DeleteItem(int index) {
			var itemsSourceList = ItemsSource as IList;
			if (itemsSourceList != null && index >= 0 && index < itemsSourceList.Count) {
				itemsSourceList.RemoveAt(index);
			}
		}
		/// <summary>
		/// The chip is built and passed to ChipGeneration before it enters Chips, so its handlers
		/// are not attached yet. Re-assigning BindingContext here therefore does not reach
		/// OnChipBindingContextChanged.
		/// </summary>
		void GenerateAndAddChip(object item, int insertIndex = -1) {
			var chip = GenerateChipFromData(item);
			ChipGeneration?.Invoke(this, new ChipGenerationEventArgs(item, chip));
			//chip.BindingContext can be set in ChipGeneration event
			//if so we don't need update context again
			if (chip.BindingContext != item) {
				chip.BindingContext = item;
			}
			if (insertIndex == -1) {
				chips.Add(chip);
			}
			else {
				chips.Insert(insertIndex, chip);
			}
		}
		/// <summary>
		/// While ItemsSource is set, chip data items belong to the source, so changing one directly
		/// on a chip throws.
		/// </summary>
		void OnChipBindingContextChanged(object sender, EventArgs e) {
			if (IsSet(ItemsSourceProperty)) {
				ThrowInvalidOperationException("ItemsSource");
			}
		}
		/// <summary>
		/// IsSet separates "never set" from "set to null": an explicit null parameter passes null,
		/// while an unset one passes the item.
		/// </summary>
		object GetActualCommandParameter(object item, BindableProperty commandParameterProperty) {
			if (!IsSet(commandParameterProperty)) {
				return item;
			}
			return GetValue(commandParameterProperty);
		}
		/// <summary>
		/// Indices outside the current chip range, including -1 from an unknown position, fall back
		/// to a full refresh.
		/// </summary>
		void MoveChip(int oldStartingIndex, int newStartingIndex) {
			var chipsCount = chips.Count;
			if (oldStartingIndex < 0 || newStartingIndex < 0 || oldStartingIndex >= chipsCount || newStartingIndex >= chipsCount) {
				RefreshData();
				return;
			}
			chips.Move(oldStartingIndex, newStartingIndex);
		}
		void UpdateChipIconVisibility() {
			ApplyToChips(chip => chip.IsIconVisible = ActualAppearance.ChipIsIconVisible);
		}
		void UpdateChipRemoveIconVisibility() {
			ApplyToChips(chip => chip.IsRemoveIconVisible = ActualAppearance.ChipIsRemoveIconVisible);
		}
		void UpdateChipCheckIconColor() {
			ApplyToChips(chip => chip.CheckIconColor = ActualAppearance.ChipCheckIconColor);
		}
		void UpdateChipRemoveIconColor() {
			ApplyToChips(chip => chip.RemoveIconColor = ActualAppearance.ChipRemoveIconColor);
		}
		void UpdateChipDisabledCheckIconColor() {
			ApplyToChips(chip => chip.DisabledCheckIconColor = ActualAppearance.ChipDisabledCheckIconColor);
		}
		void UpdateChipDisabledRemoveIconColor() {
			ApplyToChips(chip => chip.DisabledRemoveIconColor = ActualAppearance.ChipDisabledRemoveIconColor);
		}
		void UpdateChipPressedCheckIconColor() {
			ApplyToChips(chip => chip.PressedCheckIconColor = ActualAppearance.ChipPressedCheckIconColor);
		}
		void UpdateChipPressedRemoveIconColor() {
			ApplyToChips(chip => chip.PressedRemoveIconColor = ActualAppearance.ChipPressedRemoveIconColor);
		}
		void UpdateChipPadding() {
			ApplyToChips(chip => chip.Padding = ActualAppearance.ChipPadding);
		}
		/// <summary>
		/// Forwards the platform size change to MAUI's VisualElement handling through
		/// MauiReflection.
		/// </summary>
		void UpdateViewContainersSize() {
			MauiReflection.VisualElement.PlatformSizeChanged(this);
		}
		void UpdateChipUseRippleEffect() {
			ApplyToChips(chip => chip.UseRippleEffect = ActualAppearance.ChipUseRippleEffect);
		}
		void UpdateChipCornerRadius() {
			ApplyToChips(chip => chip.CornerRadius = ActualAppearance.ChipCornerRadius);
		}
		void UpdateChipBorderThickness() {
			ApplyToChips(chip => chip.BorderThickness = ActualAppearance.ChipBorderThickness);
		}
		void UpdateChipFont() {
			ApplyToChips(chip => {
				chip.FontSize = ActualAppearance.ChipFontSize;
				chip.FontFamily = ActualAppearance.ChipFontFamily;
				chip.FontAttributes = ActualAppearance.ChipFontAttributes;
				chip.FontAutoScalingEnabled = ActualAppearance.FontAutoScalingEnabled;
			});
		}
		/// <summary>
		/// Re-pushes every color and the border thickness, so the chips pick up what
		/// ActualAppearance now reports.
		/// </summary>
		void UpdateBoxMode() {
			UpdateAllColors();
			UpdateChipBorderThickness();
		}
		void UpdateChipIconIndent() {
			ApplyToChips(chip => chip.IconIndent = ActualAppearance.ChipIconIndent);
		}
		void UpdateChipRoundedIcon() {
			ApplyToChips(chip => chip.RoundedIcon = ChipRoundedIcon);
		}
		void UpdateChipIconSize() {
			ApplyToChips(chip => chip.IconSize = ActualAppearance.ChipIconSize);
		}
		void UpdateChipPressedIconColor() {
			ApplyToChips(chip => chip.PressedIconColor = ActualAppearance.ChipPressedIconColor);
		}
		void UpdateChipPressedBorderColor() {
			ApplyToChips(chip => chip.PressedBorderColor = ActualAppearance.ChipPressedBorderColor);
		}
		void UpdateChipPressedTextColor() {
			ApplyToChips(chip => chip.PressedTextColor = ActualAppearance.ChipPressedTextColor);
		}
		void UpdateChipPressedBackgroundColor() {
			ApplyToChips(chip => chip.PressedBackgroundColor = ActualAppearance.ChipPressedBackgroundColor);
		}
		void UpdateChipDisabledIconColor() {
			ApplyToChips(chip => chip.DisabledIconColor = ActualAppearance.ChipDisabledIconColor);
		}
		void UpdateChipDisabledBorderColor() {
			ApplyToChips(chip => chip.DisabledBorderColor = ActualAppearance.ChipDisabledBorderColor);
		}
		void UpdateChipDisabledTextColor() {
			ApplyToChips(chip => chip.DisabledTextColor = ActualAppearance.ChipDisabledTextColor);
		}
		void UpdateChipDisabledBackgroundColor() {
			ApplyToChips(chip => chip.DisabledBackgroundColor = ActualAppearance.ChipDisabledBackgroundColor);
		}
		void UpdateChipIconColor() {
			ApplyToChips(chip => chip.IconColor = ActualAppearance.ChipIconColor);
		}
		void UpdateChipBorderColor() {
			ApplyToChips(chip => chip.BorderColor = ActualAppearance.ChipBorderColor);
		}
		void UpdateChipTextColor() {
			ApplyToChips(chip => chip.TextColor = ActualAppearance.ChipTextColor);
		}
		void UpdateChipBackgroundColor() {
			ApplyToChips(chip => chip.BackgroundColor = ActualAppearance.ChipBackgroundColor);
		}
		/// <summary>
		/// Mirrors the icon lookup in UpdateChipDataProperties, but reads each chip's current
		/// BindingContext instead of a source item.
		/// </summary>
		void UpdateIconMember() {
			ApplyToChips(chip => {
				if (string.IsNullOrEmpty(IconMember) || !ReflectionUtils.TryGetPropertyValue(chip.BindingContext, IconMember, out object iconSource)) {
					iconSource = null;
				}
				chip.Icon = iconSource as ImageSource;
			});
		}
		/// <summary>
		/// Mirrors the text lookup in UpdateChipDataProperties for every existing chip.
		/// </summary>
		void UpdateDisplayMember() {
			ApplyToChips(chip => {
				if (string.IsNullOrEmpty(DisplayMember) ||
					!ReflectionUtils.TryGetPropertyValue(chip.BindingContext, DisplayMember, out object displayValue)) {
					displayValue = chip.BindingContext?.ToString() ?? "";
				}
				chip.Text = displayValue as string;
			});
		}
		void UpdateChipRemoveIcon() {
			ApplyToChips(chip => chip.RemoveIcon = ChipRemoveIcon);
		}
		void UpdateChipCheckIcon() {
			ApplyToChips(chip => chip.CheckIcon = ChipCheckIcon);
		}
		void UpdateChipContentTemplate() {
			ApplyToChips(chip => chip.ContentTemplate = ChipContentTemplate);
		}
		/// <summary>
		/// Edits made inside changesLocker pass; any other edit to Chips while ItemsSource is set
		/// throws.
		/// </summary>
		void ValidateChipsChanges() {
			changesLocker.DoIfNotLocked(() => {
				if (IsSet(ItemsSourceProperty)) {
					ThrowInvalidOperationException("ItemsSource");
				}
			});
		}
		/// <summary>
		/// The message tells callers to go through the named property, for example ItemsSource when
		/// they changed Chips directly.
		/// </summary>
		static void ThrowInvalidOperationException(string usedProperty) {
			throw new System.InvalidOperationException(
				$"Operation is not valid while {usedProperty} is in use. Access and modify elements with {usedProperty} instead.");
		}

		/// <summary>
		/// Backing delegate for the explicit IDXViewController event below; OnAppearanceChanged
		/// raises it.
		/// </summary>
		event EventHandler<DXViewInvalidateEventArgs> invalidateView;
		event EventHandler<DXViewInvalidateEventArgs> IDXViewController.InvalidateView {
			add { invalidateView += value; }
			remove { invalidateView -= value; }
		}
		/// <summary>
		/// Only colors are re-pushed here; fonts, thickness and sizes are left as they are.
		/// Listeners are then told whether the change came from a theme.
		/// </summary>
		void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) {
			UpdateAllColors();
			invalidateView?.Invoke(this, new DXViewInvalidateEventArgs(isThemeChanged));
		}
		/// <summary>
		/// The chips collection itself is returned, so visual-tree tools list exactly the chips in
		/// display order.
		/// </summary>
		IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
			return chips;
		}
	}
}
