/*
 * A single-selection combo box that keeps three bindable views of one selection, SelectedItem,
 * SelectedValue and SelectedIndex, in agreement with each other and with the row selected in its
 * collection view. A change to any of the three runs a matching Synchronize method under the
 * property lock. That method writes the other two with SetValueFromRenderer and reports whether
 * the selection resolved, and only then is SelectionChanged raised. A selection that cannot be
 * resolved against the current items is parked in a pending field and retried when ItemsSource or
 * ValueMember changes. Taps in the list feed back into SelectedItem and close the drop-down, and
 * PickerShowMode, through ActualContentDisplayMode, decides whether the list stays a logical child
 * of the editor and whether filtering is available.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public class ComboBoxEdit : ComboBoxEditBase, IComboBoxEditController {
        /// <summary>
        /// Registrar for the legacy properties and the display-template properties; its changed
        /// callbacks receive the editor already typed, so they can write the replacement properties
        /// directly.
        /// </summary>
        static readonly BPRegistrar<ComboBoxEdit> builder = new BPRegistrar<ComboBoxEdit>();

        /// <summary>
        /// Forwarding runs one way only: the callback pushes each new value into
        /// NoResultsFoundText, and nothing here copies changes of NoResultsFoundText back, so
        /// reading this property returns only what was last set on it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use NoResultsFoundTextProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty EmptyFilterResultTextProperty = builder.Create<string>(
            name: nameof(EmptyFilterResultText), defaultValue: null,
            changed: (x, ov, nv) => x.NoResultsFoundText = nv,
            bindingMode: BindingMode.OneWay
        );

        /// <summary>
        /// Each change is converted with ToFilterCondition and written to FilterCondition; the
        /// legacy value itself is read only by its own getter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterConditionProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty FilterModeProperty = builder.Create(
            name: nameof(FilterMode), defaultValue: FilterMode.StartsWith,
            changed: (x, ov, nv) => x.FilterCondition = nv.ToFilterCondition(),
            bindingMode: BindingMode.OneWay);

        /// <summary>
        /// Writes through to DisplayItemTemplate, which GetActualCustomInternalEditorTemplate ranks
        /// above the item template.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use DisplayItemTemplateProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty SelectedItemTemplateProperty = builder.Create<DataTemplate>(
            name: nameof(SelectedItemTemplate), defaultValue: null,
            changed: (x, ov, nv) => x.DisplayItemTemplate = nv,
            bindingMode : BindingMode.OneWay);

        /// <summary>
        /// Writes through to UseItemTemplateAsDisplayItemTemplate, the fallback used only when no
        /// DisplayItemTemplate is set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use UseItemTemplateAsDisplayItemTemplateProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty ApplyItemTemplateToSelectedItemProperty = builder.Create<bool>(
            name: nameof(ApplyItemTemplateToSelectedItem), defaultValue: false,
            changed: (x, ov, nv) => x.UseItemTemplateAsDisplayItemTemplate = nv,
            bindingMode : BindingMode.OneWay);

        /// <summary>
        /// The three selection properties bind two-way by default, and each change callback starts
        /// the synchronization done by the Synchronize methods further down.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxEdit, object>(
            property: nameof(SelectedItem),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (b, _, _) => ((ComboBoxEdit)b).OnSelectedItemChanged()
        );

        /// <summary>
        /// Without ValueMember the value is the item itself; with it, the value is that member read
        /// from the item by reflection.
        /// </summary>
        public static readonly BindableProperty SelectedValueProperty= BindingUtils.Instance.CreateBindableProperty<ComboBoxEdit, object>(
            property: nameof(SelectedValue),
            defaultValue: null,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (b, _, _) => ((ComboBoxEdit)b).OnSelectedValueChanged()
        );

        /// <summary>
        /// -1 is the value that means no selection; any other index outside the item range is
        /// parked as pending when set directly, not cleared.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxEdit, int>(
            property: nameof(SelectedIndex),
            defaultValue: -1,
            defaultBindingMode: BindingMode.TwoWay,
            propertyChanged: (b, _, _) => ((ComboBoxEdit)b).OnSelectedIndexChanged()
        );

        /// <summary>
        /// Forwards to FilterTextChangedCommand in the same one-way manner as the other legacy
        /// properties.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterTextChangedCommandProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public static readonly BindableProperty SearchTextChangedCommandProperty = builder.Create<ICommand>(
            name: nameof(SearchTextChangedCommand), defaultValue: null,
            changed: (x, ov, nv) => x.FilterTextChangedCommand = nv,
            bindingMode: BindingMode.OneWay);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use NoResultsFoundText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public string EmptyFilterResultText {
            get { return (string)GetValue(EmptyFilterResultTextProperty); }
            set { SetValue(EmptyFilterResultTextProperty, value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterCondition instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public FilterMode FilterMode {
            get { return (FilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use DisplayItemTemplate instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public DataTemplate SelectedItemTemplate {
            get { return (DataTemplate)GetValue(SelectedItemTemplateProperty); }
            set { SetValue(SelectedItemTemplateProperty, value); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use UseItemTemplateAsDisplayItemTemplate instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public bool ApplyItemTemplateToSelectedItem {
            get { return (bool)GetValue(ApplyItemTemplateToSelectedItemProperty); }
            set { SetValue(ApplyItemTemplateToSelectedItemProperty, value); }
        }

        /// <summary>
        /// Read-only alias of FilterText with no bindable property behind it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterText instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public string SearchText { get { return FilterText; } }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterTextChangedCommand instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public ICommand SearchTextChangedCommand {
            get { return (ICommand)GetValue(SearchTextChangedCommandProperty); }
            set { SetValue(SearchTextChangedCommandProperty, value); }
        }

        /// <summary>
        /// The obsolete-as-error flag stops code that uses this member from compiling, and the
        /// accessors throw NotSupportedException if they are reached anyway.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use DropDownIcon instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
        public ImageSource DropUpIcon {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use DropDownIconProperty instead. This member is obsolete since v22.2 and may stop working in upcoming releases.", true)]
        public static readonly BindableProperty DropUpIconProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("SearchTextChangedCommand now accepts FilterText property value as the parameter.", true)]
        public static readonly BindableProperty SearchTextChangedCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("SelectionChangedCommand now accepts SelectedItem property value as the parameter.", true)]
        public static readonly BindableProperty SelectionChangedCommandParameterProperty;

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("SearchTextChangedCommand now accepts FilterText property value as the parameter.", true)]
        public object SearchTextChangedCommandParameter {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("SelectionChangedCommand now accepts SelectedItem property value as the parameter.", true)]
        public object SelectionChangedCommandParameter {
            get { throw new System.NotSupportedException(); }
            set { throw new System.NotSupportedException(); }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use FilterTextChanged instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        public event EventHandler SearchTextChanged {
            // The first subscription installs one bridge from FilterTextChanged that replays each
            // event to the legacy delegate with EventArgs.Empty. The flag keeps later
            // subscriptions from adding a second bridge, so each legacy handler fires once per
            // filter change.
            add {
                if (!useSearchTextChanged) {
                    useSearchTextChanged = true;
                    FilterTextChanged += (s, e) => searchTextChanged?.Invoke(s, EventArgs.Empty);
                }
                searchTextChanged += value;
            }
            // Removing a handler leaves the bridge attached; once no handlers remain, the
            // null-conditional call in the bridge does nothing.
            remove {
                searchTextChanged -= value;
            }
        }

        /// <summary>
        /// Set once the FilterTextChanged bridge exists and never reset.
        /// </summary>
        [Obsolete("This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        bool useSearchTextChanged;
        [Obsolete("This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        EventHandler searchTextChanged;

        [Obsolete("This member is obsolete since v22.2 and may stop working in upcoming releases.")]
        void OnDropUpIconPropertyChanged(object sender, PropertyChangedEventArgs e) {
            RaiseIconPropertyChanged(IconType.DropUp, e.PropertyName);
        }

        internal static void Init() { }

        /// <summary>
        /// One instance is reused for every SendFilterItemEvent call and its fields are overwritten
        /// for the next item, so a handler must not keep the args beyond its own call.
        /// </summary>
        readonly FilterItemsEventArgs filterItemsEventArgs = new FilterItemsEventArgs();
        /// <summary>
        /// Parked selection written by the Synchronize methods when a value cannot be resolved
        /// against the current items; -1 or null means nothing is parked. OnItemsSourceChanged
        /// retries all three, while OnValueMemberChanged retries only the value.
        /// </summary>
        int pendingSelectedIndex = -1;
        object pendingSelectedValue;
        object pendingSelectedItem;

        public ComboBoxEdit() {
        }

        public static readonly BindableProperty DisplayItemTemplateProperty = builder.Create<DataTemplate>(
            name: nameof(DisplayItemTemplate), defaultValue: null,
            bindingMode: BindingMode.OneWay);

        public static readonly BindableProperty UseItemTemplateAsDisplayItemTemplateProperty = builder.Create<bool>(
            name: nameof(UseItemTemplateAsDisplayItemTemplate), defaultValue: false,
            bindingMode: BindingMode.OneWay);

        /// <summary>
        /// A change of mode re-parents the collection view and refreshes its item template through
        /// OnPickerShowModeChanged.
        /// </summary>
        public static readonly BindableProperty PickerShowModeProperty = BindingUtils.Instance.CreateBindableProperty<ComboBoxEdit, DropDownShowMode>(
            nameof(PickerShowMode), DropDownShowMode.DropDown,
            defaultBindingMode: BindingMode.OneWay,
            propertyChanged: (b, _, _) => ((ComboBoxEdit)b).OnPickerShowModeChanged());

        public object SelectedItem {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public object SelectedValue {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        public int SelectedIndex {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public DataTemplate DisplayItemTemplate {
            get { return (DataTemplate)GetValue(DisplayItemTemplateProperty); }
            set { SetValue(DisplayItemTemplateProperty, value); }
        }

        public bool UseItemTemplateAsDisplayItemTemplate {
            get { return (bool)GetValue(UseItemTemplateAsDisplayItemTemplateProperty); }
            set { SetValue(UseItemTemplateAsDisplayItemTemplateProperty, value); }
        }

        public DropDownShowMode PickerShowMode {
            get { return (DropDownShowMode)GetValue(PickerShowModeProperty); }
            set { SetValue(PickerShowModeProperty, value); }
        }

        /// <summary>
        /// Filtering is offered only when ActualContentDisplayMode has no value, which is the same
        /// case in which OnPickerShowModeChanged keeps the list as this editor's logical child.
        /// </summary>
        internal override bool ActualIsFilterEnabled => base.ActualIsFilterEnabled && !ActualContentDisplayMode.HasValue;

        public new ComboBoxEditActualAppearance ActualAppearance => (ComboBoxEditActualAppearance)base.ActualAppearance;

        /// <summary>
        /// Single selection is what lets OnCollectionViewSelectionChanged read only AddedItems[0].
        /// </summary>
        protected override Microsoft.Maui.Controls.SelectionMode SelectionMode => Microsoft.Maui.Controls.SelectionMode.Single;

        /// <summary>
        /// Null means the list stays hosted as a logical child of the editor; any value moves it
        /// out and turns filtering off.
        /// </summary>
        internal override PickerShowMode? ActualContentDisplayMode =>
            DropDownShowModeHelper.ToPickerShowMode(PickerShowMode);

        internal event EventHandler<PickerShowingEventArgs> PickerShowing;
        internal event EventHandler<FilterItemsEventArgs> FilterItems;

        /// <summary>
        /// Returns the inverse of Cancel after all handlers have run, so any handler that sets
        /// Cancel stops the picker from showing.
        /// </summary>
        internal bool RaisePickerShowing(PickerShowMode displayMode, object container) {
            var args = new PickerShowingEventArgs(displayMode, container);
            PickerShowing?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>
        /// Turns a pick in the list into a new SelectedItem. The work runs under the property lock,
        /// so the SelectedItem change callback, whose steps are guarded by the same lock, skips
        /// them. For that reason the sync is done here explicitly, and SelectionChanged is raised
        /// only after the lock is released.
        /// </summary>
        protected override void OnCollectionViewSelectionChanged(object sender, CollectionViewSelectionChangedEventArgs e) {
            bool isSelectionChanged = false;
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                // A change that only removes one item is undone by selecting that item again, so
                // the list cannot be emptied from the UI and SelectedItem stays as it was.
                if (e.AddedItems.Count == 0 && e.RemovedItems.Count == 1) {
                    CollectionView.SelectedItem = e.RemovedItems[0];
                    return;
                }

                // SetValueFromRenderer writes the value from the control side, so a two-way
                // binding on SelectedItem is kept.
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, e.AddedItems[0]);

                isSelectionChanged = SynchronizeSelectionFromItem();
            });
            if(isSelectionChanged)
                PropertyLocker.DoIfNotLocked(RaiseSelectionChanged);

            // This runs outside the lock and also after the reselect path, so any selection event
            // from the list closes the drop-down.
            MauiReflection.Element.SetValueFromRenderer(this, IsDropDownOpenProperty, false);
        }

        /// <summary>
        /// Only a parked value depends on ValueMember, so only that value is retried. A selection
        /// that is already resolved is not recomputed, so SelectedValue keeps the value that was
        /// read with the previous member.
        /// </summary>
        protected override void OnValueMemberChanged() {
            if(pendingSelectedValue == null)
                return;
            ApplyPendingSelectedValue();
        }

        /// <summary>
        /// DisplayItemTemplate wins over UseItemTemplateAsDisplayItemTemplate; null means the
        /// editor uses no custom template for its own display.
        /// </summary>
        internal DataTemplate GetActualCustomInternalEditorTemplate() {
            if(DisplayItemTemplate != null)
                return DisplayItemTemplate;
            if(UseItemTemplateAsDisplayItemTemplate)
                return ItemTemplate;
            return null;
        }

        /// <summary>
        /// SelectionChanged is raised only when the index resolved or was -1; an out-of-range index
        /// is parked and raises nothing. The list selection is refreshed in either case.
        /// </summary>
        protected virtual void OnSelectedIndexChanged() {
            bool isSelectionChanged = false;
            PropertyLocker.DoLockedActionIfNotLocked(() => isSelectionChanged = SynchronizeSelectionFromIndex());
            UpdateCollectionViewSelection();
            if(isSelectionChanged)
                PropertyLocker.DoIfNotLocked(RaiseSelectionChanged);
        }

        /// <summary>
        /// An item that is not in the list is parked and raises nothing, but the list selection is
        /// still refreshed from SelectedItem.
        /// </summary>
        protected virtual void OnSelectedItemChanged() {
            bool isSelectionChanged = false;
            PropertyLocker.DoLockedActionIfNotLocked(() => isSelectionChanged = SynchronizeSelectionFromItem());
            UpdateCollectionViewSelection();

            if(isSelectionChanged)
                PropertyLocker.DoIfNotLocked(RaiseSelectionChanged);
        }

        /// <summary>
        /// Unlike the other two handlers, this one does not refresh the collection view itself.
        /// </summary>
        protected virtual void OnSelectedValueChanged() {
            bool isSelectionChanged = false;
            PropertyLocker.DoLockedActionIfNotLocked(() => isSelectionChanged = SynchronizeSelectionFromValue());
            if(isSelectionChanged)
                PropertyLocker.DoIfNotLocked(RaiseSelectionChanged);
        }

        /// <summary>
        /// Re-resolves the selection against the new items. The current three values are saved
        /// first, so that if applying a parked selection changed any of them, that result stands
        /// and the bounds check is skipped.
        /// </summary>
        protected override void OnItemsSourceChanged() {
            base.OnItemsSourceChanged();
            // With no items there is nothing to resolve, so the current selection and any parked
            // values are kept for a later source.
            if(ItemsSource == null)
                return;

            // The current filter text is reapplied so the new items are filtered the same way as
            // the old ones.
            if (IsFilterEnabled)
                DataProvider.ApplyFilterText(FilterText);

            int savedSelectedIndex = SelectedIndex;
            object savedSelectedItem = SelectedItem;
            object savedSelectedValue = SelectedValue;
            // Example: index 5 was parked while only three items existed. With six items,
            // ApplyPendingSelectedIndex finds SelectedIndex already at 5 and calls
            // OnSelectedIndexChanged directly, which now resolves the item and value at 5, and the
            // early return below keeps that result.
            if(pendingSelectedIndex != -1 || pendingSelectedItem != null || pendingSelectedValue != null) {
                if(pendingSelectedIndex != -1)
                    ApplyPendingSelectedIndex();
                if(pendingSelectedItem != null)
                    ApplyPendingSelectedItem();
                if(pendingSelectedValue != null)
                    ApplyPendingSelectedValue();
                // SelectedItem and SelectedValue are compared with reference equality, because
                // these are object operators.
                if(SelectedItem != savedSelectedItem || SelectedIndex != savedSelectedIndex || SelectedValue != savedSelectedValue)
                    return;
            }
            // Bounds are checked against the new items. An out-of-range index clears all three
            // values. An in-range index goes to OnSelectedIndexChanged, which treats the index as
            // authoritative and re-reads the item and value at that position, even if the previous
            // item now sits elsewhere. Example: index 2 with a new source of two items clears the
            // selection and raises one SelectionChanged.
            if(IsSelectedIndexOutOfBounds(SelectedIndex, CollectionWrapper)) {
                // Locked so the three setters do not resynchronize each other; SelectionChanged is
                // raised once below, and only if something had been selected.
                PropertyLocker.DoLockedAction(() => {
                    SelectedIndex = -1;
                    SelectedItem = null;
                    SelectedValue = null;
                });
                if(savedSelectedItem != null || savedSelectedValue != null || savedSelectedIndex != -1)
                    RaiseSelectionChanged();
            }
            else
                OnSelectedIndexChanged();
        }

        /// <summary>
        /// Passes the new context to DropDownIcon via SetInheritedContext, so bindings on the icon
        /// resolve against the editor's context.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            SetInheritedContext(DropDownIcon);
        }

        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new ComboBoxEditActualAppearance(this);
        }

        /// <summary>
        /// The provider is given this editor, which also implements IComboBoxEditController.
        /// </summary>
        protected override void CreateAndAssignDataProvider() {
            DataProvider = new ComboBoxEditDataProvider(this);
        }

        /// <summary>
        /// A DataTemplateSelector picks its template per item, so the display depends on the
        /// selected data, while a plain DataTemplate does not.
        /// </summary>
        internal bool IsCustomEditorTemplateDependentOnData() {
            return GetActualCustomInternalEditorTemplate() is DataTemplateSelector;
        }

        /// <summary>
        /// Scrolls the list to the selected row by looking up its item handle, and does nothing
        /// when there is no list or no selection.
        /// </summary>
        internal override void EnsureSelectionVisible() {
            if(CollectionView?.SelectedItem == null)
                return;
            int handle = CollectionView.FindItemHandle(CollectionView.SelectedItem);
            CollectionView.ScrollTo(handle);
        }

        /// <summary>
        /// Pushes SelectedItem into the list without taking the lock, unlike
        /// UpdateCollectionViewSelection.
        /// </summary>
        internal override void SetCollectionViewSelection() {
            CollectionView.SelectedItem = SelectedItem;
        }

        protected override object GetSelectionChangedCommandParameter() {
            return SelectedItem;
        }

        /// <summary>
        /// Only DropDown mode uses the base default template; every other mode resets the list's
        /// item template.
        /// </summary>
        protected override void SetDefaultCollectionViewItemTemplate() {
            if(PickerShowMode == DropDownShowMode.DropDown)
                base.SetDefaultCollectionViewItemTemplate();
            else
                ResetCollectionViewItemTemplate();
        }

        /// <summary>
        /// In every mode other than DropDown, the list background is made transparent.
        /// </summary>
        internal override void UpdateCollectionViewAppearance() {
            if(PickerShowMode == DropDownShowMode.DropDown)
                base.UpdateCollectionViewAppearance();
            else
                CollectionView.BackgroundColor = Colors.Transparent;
        }

        /// <summary>
        /// The drop-down layout gets a top margin of 16 units, while the other modes keep only the
        /// side margins.
        /// </summary>
        internal override void EnsureFilterTextEditor() {
            base.EnsureFilterTextEditor();
            FilterTextEditor.StartIcon = "searchicon";
            if (PickerShowMode == DropDownShowMode.DropDown)
                FilterTextEditor.Margin = new Thickness(16, 16, 16, 0);
            else
                FilterTextEditor.Margin = new Thickness(16, 0, 16, 0);
        }

        /// <summary>
        /// Runs under the lock so that the list's own selection event skips the sync in
        /// OnCollectionViewSelectionChanged. ItemsSource is assigned first so the selected item is
        /// looked up in the current collection.
        /// </summary>
        void UpdateCollectionViewSelection() {
            if(CollectionView != null)
                PropertyLocker.DoLockedActionIfNotLocked(() => {
                    CollectionView.ItemsSource = CollectionWrapper.Collection;
                    CollectionView.SelectedItem = SelectedItem;
                });
        }

        /// <summary>
        /// Example: with three items, -1 and 3 are out of bounds, and 0 to 2 are in.
        /// </summary>
        static bool IsSelectedIndexOutOfBounds(int selectedIndex, CollectionWrapper collection) {
            return (selectedIndex < 0) || !(selectedIndex < collection.Count);
        }

        /// <summary>
        /// Resolves the item and value from SelectedIndex. The index -1 clears both and counts as a
        /// change. An out-of-range index is parked, nothing else changes, and the method returns
        /// false. An in-range index sets the item and value and drops every parked selection.
        /// Example: items A, B, C with ValueMember Id and index 1 give SelectedItem B and
        /// SelectedValue B.Id.
        /// </summary>
        bool SynchronizeSelectionFromIndex() {
            if(SelectedIndex == -1) {
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, null);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedValueProperty, null);
                pendingSelectedItem = null;
                pendingSelectedValue = null;
                return true;
            }
            if(IsSelectedIndexOutOfBounds(SelectedIndex, CollectionWrapper)) {
                pendingSelectedIndex = SelectedIndex;
                return false;
            }
            object item = CollectionWrapper[SelectedIndex];
            pendingSelectedIndex = -1;
            object value;
            if(string.IsNullOrEmpty(ValueMember)) {
                value = item;
            }
            else {
                // The result of TryGetPropertyValue is not checked, so whatever its out parameter
                // holds becomes SelectedValue while the item is still selected.
                ReflectionUtils.TryGetPropertyValue(item, ValueMember, out value);
            }
            MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, item);
            MauiReflection.Element.SetValueFromRenderer(this, SelectedValueProperty, value);
            pendingSelectedItem = null;
            pendingSelectedValue = null;
            return true;
        }

        /// <summary>
        /// Mirrors the index path, starting from SelectedItem. Null clears the index and value. An
        /// item that IndexOf cannot find is parked and the method returns false. Otherwise the
        /// index and value are written. Example: items A, B, C and SelectedItem C give
        /// SelectedIndex 2.
        /// </summary>
        bool SynchronizeSelectionFromItem() {
            if(SelectedItem == null) {
                MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, -1);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedValueProperty, null);
                pendingSelectedIndex = -1;
                pendingSelectedValue = null;
                return true;
            }
            int index = CollectionWrapper.IndexOf(SelectedItem);
            if(index == -1) {
                pendingSelectedItem = SelectedItem;
                return false;
            }
            pendingSelectedItem = null;
            object value;
            if(string.IsNullOrEmpty(ValueMember)) {
                value = SelectedItem;
            }
            else {
                ReflectionUtils.TryGetPropertyValue(SelectedItem, ValueMember, out value);
            }
            MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, index);
            MauiReflection.Element.SetValueFromRenderer(this, SelectedValueProperty, value);
            pendingSelectedIndex = -1;
            pendingSelectedValue = null;
            return true;
        }

        /// <summary>
        /// Resolves the item from SelectedValue. Without ValueMember the value must itself be an
        /// item: its type must fit the collection's ItemType and IndexOf must find it, otherwise it
        /// is parked. With ValueMember, ItemByValue looks up the matching item. Example:
        /// ValueMember Id and value 7, with the item whose Id is 7 at position 4, give that item
        /// and SelectedIndex 4.
        /// </summary>
        bool SynchronizeSelectionFromValue() {
            if(SelectedValue == null) {
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, null);
                MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, -1);
                pendingSelectedValue = null;
                pendingSelectedItem = null;
                return true;
            }
            if(string.IsNullOrEmpty(ValueMember)) {
                if(CollectionWrapper.ItemType.IsAssignableFrom(SelectedValue.GetType())) {
                    if(CollectionWrapper.IndexOf(SelectedValue) == -1) {
                        pendingSelectedValue = SelectedValue;
                        return false;
                    }
                    MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, SelectedValue);
                    pendingSelectedValue = null;
                    pendingSelectedItem = null;
                }
                else {
                    pendingSelectedValue = SelectedValue;
                    return false;
                }
            }
            else {
                var item = CollectionWrapper.ItemByValue(ValueMember, SelectedValue);
                if(item == null) {
                    pendingSelectedValue = SelectedValue;
                    return false;
                }
                MauiReflection.Element.SetValueFromRenderer(this, SelectedItemProperty, item);
                pendingSelectedValue = null;
                pendingSelectedItem = null;
            }
            // The index is looked up from SelectedItem, which both branches above have just
            // written.
            MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexProperty, CollectionWrapper.IndexOf(SelectedItem));
            pendingSelectedIndex = -1;
            return true;
        }

        /// <summary>
        /// Asks the FilterItems handlers whether one item passes the filter text. IsItemMatch
        /// starts as true, so with no handler every item is kept, and with several handlers the
        /// last one to set it wins.
        /// </summary>
        bool IComboBoxEditController.SendFilterItemEvent(object item, string constraint) {
            this.filterItemsEventArgs.Item = item;
            this.filterItemsEventArgs.Constraint = constraint;
            this.filterItemsEventArgs.IsItemMatch = true;
            FilterItems?.Invoke(this, this.filterItemsEventArgs);
            return this.filterItemsEventArgs.IsItemMatch;
        }

        /// <summary>
        /// Setting a property to its current value raises no change callback. When the parked value
        /// already equals the property, the handler is therefore called directly to retry
        /// resolution, and the same applies to the two methods below.
        /// </summary>
        void ApplyPendingSelectedIndex() {
            if(SelectedIndex == pendingSelectedIndex)
                OnSelectedIndexChanged();
            else
                SelectedIndex = pendingSelectedIndex;
        }

        /// <summary>
        /// Same retry rule as ApplyPendingSelectedIndex, applied to the item.
        /// </summary>
        void ApplyPendingSelectedItem() {
            if(SelectedItem == pendingSelectedItem)
                OnSelectedItemChanged();
            else
                SelectedItem = pendingSelectedItem;
        }

        /// <summary>
        /// Same retry rule, applied to the value.
        /// </summary>
        void ApplyPendingSelectedValue() {
            if(SelectedValue == pendingSelectedValue)
                OnSelectedValueChanged();
            else
                SelectedValue = pendingSelectedValue;
        }

        /// <summary>
        /// When ActualContentDisplayMode is null, the list is moved under this editor as a logical
        /// child after being detached from any other parent; otherwise it is detached from this
        /// editor. The item template is refreshed in both cases, even when no list exists yet.
        /// </summary>
        void OnPickerShowModeChanged() {
            if(CollectionView != null) {
                if(!ActualContentDisplayMode.HasValue) {
                    if(CollectionView.Parent != this) {
                        CollectionView.Parent?.RemoveLogicalChild(CollectionView);
                        AddLogicalChild(CollectionView);
                    }
                }
                else
                    RemoveLogicalChild(CollectionView);
            }
            UpdateCollectionViewItemTemplate(false);
        }
    }
}
