/*
 * A multi-select combo box editor that shows its selection as chips (tokens) in a ChipGroup. Three
 * bindable selection lists (items, values and indexes) are each tracked through a
 * CollectionWrapper. A change to any of them goes through Update into
 * TokenEditSelectionController; when the controller reports a change, the drop-down selection, the
 * chip source and the SelectionChanged event follow, in that order. UpdateChips builds the chip
 * group: an InputChipGroup with a typing box when filtering is on, otherwise a plain ChipGroup.
 * Text typed in that box becomes the filter text. OnBeforeCtor must create the controller and
 * lists before OnAfterCtor builds the chips, because most later paths dereference Chips.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

using System.Collections.ObjectModel;
using System.Collections.Generic;

using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Editors.Handlers;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Selection mode is fixed to Multiple, and ITokenEditController lets the selection controller
    /// call back into this editor.
    /// </summary>
    public class TokenEdit : ComboBoxEditBase, ITokenEditController {
        /// <summary>
        /// Backing field for Chips; the whole group is replaced rather than reconfigured whenever
        /// filtering is toggled.
        /// </summary>
        ChipGroup chips;
        static readonly BPRegistrar<TokenEdit> builder = new BPRegistrar<TokenEdit>();
        /// <summary>
        /// Two-way so the list the controller fills flows back to bindings; assigning a new list
        /// repoints the wrapper and refreshes the chips.
        /// </summary>
        public static readonly BindableProperty SelectedIndexesProperty = builder.Create<IList<int>>(nameof(SelectedIndexes), default(IList<int>),
                    (x, ov, nv) => OnCollectionChanged(x, x.SelectedIndexesCollectionWrapper, nv), BindingMode.TwoWay);
        public static readonly BindableProperty SelectedItemsProperty = builder.Create<IList>(nameof(SelectedItems), default(IList),
                    (x, ov, nv) => OnCollectionChanged(x, x.SelectedItemsCollectionWrapper, nv), BindingMode.TwoWay);
        public static readonly BindableProperty SelectedValuesProperty = builder.Create<IList>(nameof(SelectedValues), default(IList),
                    (x, ov, nv) => OnCollectionChanged(x, x.SelectedValuesCollectionWrapper, nv), BindingMode.TwoWay);
        /// <summary>
        /// Only the wrapper's Collection is swapped, so handlers subscribed to the wrapper itself
        /// in OnBeforeCtor stay attached across reassignment; a null new list is passed through as
        /// is.
        /// </summary>
        static void OnCollectionChanged(TokenEdit tokenEdit, CollectionWrapper collectionWrapper, IEnumerable newCollection) {
            if(collectionWrapper != null)
                collectionWrapper.Collection = newCollection;
            tokenEdit?.SetChipGroupSelection();
        }
        public IList<int> SelectedIndexes {
            get { return (IList<int>)GetValue(SelectedIndexesProperty); }
            set { SetValue(SelectedIndexesProperty, value); }
        }
        public IList SelectedItems {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }
        public IList SelectedValues {
            get { return (IList)GetValue(SelectedValuesProperty); }
            set { SetValue(SelectedValuesProperty, value); }
        }
        internal static readonly BindableProperty ShowClearAllButtonProperty = builder.Create<bool>(nameof(ShowClearAllButton), true,
            BindingMode.OneWay);
        internal bool ShowClearAllButton {
            get { return (bool)GetValue(ShowClearAllButtonProperty); }
            set { SetValue(ShowClearAllButtonProperty, value); }
        }
        internal static readonly BindableProperty ShowSelectAllButtonProperty = builder.Create<bool>(nameof(ShowSelectAllButton), false,
            BindingMode.OneWay);
        internal bool ShowSelectAllButton {
            get { return (bool)GetValue(ShowSelectAllButtonProperty); }
            set { SetValue(ShowSelectAllButtonProperty, value); }
        }
        /// <summary>
        /// The callback writes straight to Chips.IconMember, so this property must not change
        /// before the chip group exists.
        /// </summary>
        public static readonly BindableProperty IconMemberProperty = builder.Create<string>(nameof(IconMember), string.Empty,
            (x, ov, nv) => x.UpdateChipGroupIconMember(), BindingMode.OneWay);
        public string IconMember {
            get { return (string)GetValue(IconMemberProperty); }
            set { SetValue(IconMemberProperty, value); }
        }
        /// <summary>
        /// The callback moves the PropertyChanged subscription from the old appearance to the new
        /// one and then re-pushes all token visuals.
        /// </summary>
        public static readonly BindableProperty TokenAppearanceProperty = builder.Create<TokenAppearance>(nameof(TokenAppearance), default(TokenAppearance),
            (x, ov, nv) => x.UpdateChipsAppearance(ov, nv), BindingMode.OneWay);
        public TokenAppearance TokenAppearance {
            get { return (TokenAppearance)GetValue(TokenAppearanceProperty); }
            set { SetValue(TokenAppearanceProperty, value); }
        }
        /// <summary>
        /// Has no callback of its own; the value reaches the chips through the IsTokenIconVisible
        /// case in OnPropertyChanged and through UpdateApprearance.
        /// </summary>
        public static readonly BindableProperty IsTokenIconVisibleProperty = builder.Create<bool>(nameof(IsTokenIconVisible), false, BindingMode.OneWay);
        public bool IsTokenIconVisible {
            get { return (bool)GetValue(IsTokenIconVisibleProperty); }
            set { SetValue(IsTokenIconVisibleProperty, value); }
        }
        public static readonly BindableProperty TokenUseRippleEffectProperty = builder.Create<bool>(nameof(TokenUseRippleEffect), true, BindingMode.OneWay);
        public bool TokenUseRippleEffect {
            get { return (bool)GetValue(TokenUseRippleEffectProperty); }
            set { SetValue(TokenUseRippleEffectProperty, value); }
        }
        /// <summary>
        /// Defaults to 24 by 24 units; forwarded to Chips.ChipIconSize by name in
        /// OnPropertyChanged.
        /// </summary>
        public static readonly BindableProperty TokenIconSizeProperty = builder.Create<Size>(nameof(TokenIconSize), new Size(24d, 24d), BindingMode.OneWay);
        public Size TokenIconSize {
            get { return (Size)GetValue(TokenIconSizeProperty); }
            set { SetValue(TokenIconSizeProperty, value); }
        }
        /// <summary>
        /// Created in OnBeforeCtor, before any selection list exists, because every selection path
        /// calls into it.
        /// </summary>
        TokenEditSelectionController SelectionController { get; set; }
        internal static void Init() { }
        public TokenEditActualAppearance ActualAppearance { get { return (TokenEditActualAppearance)base.ActualAppearance; } }
        protected override Microsoft.Maui.Controls.SelectionMode SelectionMode { get { return Microsoft.Maui.Controls.SelectionMode.Multiple; } }
        /// <summary>
        /// The three lists start as empty observable collections and the wrappers point at them.
        /// The wrapper handlers are attached last. Chips is still null here, so the
        /// SetChipGroupSelection calls triggered by these assignments return early.
        /// </summary>
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            SelectionController = new TokenEditSelectionController(this);
            SelectedItems = new ObservableCollection<object>();
            SelectedValues = new ObservableCollection<object>();
            SelectedIndexes = new ObservableCollection<int>();
            SelectedItemsCollectionWrapper.Collection = SelectedItems;
            SelectedValuesCollectionWrapper.Collection = SelectedValues;
            SelectedIndexesCollectionWrapper.Collection = SelectedIndexes;
            SelectedItemsCollectionWrapper.CollectionChanged += OnSelectedItemsCollectionChanged;
            SelectedValuesCollectionWrapper.CollectionChanged += OnSelectedValuesCollectionChanged;
            SelectedIndexesCollectionWrapper.CollectionChanged += OnSelectedIndexesCollectionChanged;
        }
        /// <summary>
        /// UpdateChips must run before TokenAppearance is set, because the appearance callback ends
        /// in UpdateApprearance, which dereferences Chips.
        /// </summary>
        protected override void OnAfterCtor() {
            base.OnAfterCtor();
            UpdateChips();
            TokenAppearance = new TokenAppearance();
        }
        /// <summary>
        /// Replacing the group unhooks the text handler from an old InputChipGroup and disposes it
        /// before the swap; assigning the same instance does nothing.
        /// </summary>
        internal ChipGroup Chips {
            get { return chips; }
            set {
                if(value == chips)
                    return;
                if(chips is InputChipGroup oldinputChipGroup) oldinputChipGroup.InnerEditor.TextChanged -= OnInnerEditorTextChanged;
                chips?.Dispose();
                chips = value;
                if(chips is InputChipGroup inputChipGroup) inputChipGroup.InnerEditor.TextChanged += OnInnerEditorTextChanged;
                // CallerMemberName passes "Chips", which matches no case in the switch and goes
                // straight to the base.
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Accepts every item for every constraint; the arguments are ignored.
        /// </summary>
        bool ITokenEditController.SendFilterItemEvent(IEnumerable<object> item, string constraint) {
            return true;
        }
        /// <summary>
        /// Hands the editor's binding context to TokenAppearance unless that object had its own
        /// BindingContext set explicitly.
        /// </summary>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            if(TokenAppearance != null && !TokenAppearance.IsSet(BindingContextProperty))
                SetInheritedContext(TokenAppearance);
        }
        /// <summary>
        /// Mirrors editor properties onto the chip group; the editor-text ones apply only when
        /// Chips is an InputChipGroup and are otherwise dropped.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            EnsureCtor();
            switch(propertyName) {
                case nameof(IsEnabled):
                    Chips.IsEnabled = IsEnabled;
                    break;
                case nameof(PlaceholderText):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).EditorPlaceholderText = PlaceholderText;
                    break;
                case nameof(TextColor):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).EditorTextColor = TextColor;
                    break;
                case nameof(DisabledTextColor):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.DisabledTextColor = DisabledTextColor;
                    break;
                // After BoxMode changes, every token colour, font and size is pushed again from
                // ActualAppearance.
                case nameof(BoxMode):
                    Chips.BoxMode = BoxMode;
                    UpdateApprearance();
                    break;
                case nameof(TextFontSize):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.TextFontSize = TextFontSize;
                    break;
                case nameof(FontAutoScalingEnabled):
                    Chips.FontAutoScalingEnabled = FontAutoScalingEnabled;
                    break;
                case nameof(TextHorizontalAlignment):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.TextHorizontalAlignment = TextHorizontalAlignment;
                    break;
                case nameof(ReturnType):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.ReturnType = ReturnType;
                    break;
                case nameof(CursorColor):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.CursorColor = CursorColor;
                    break;
                // This sets Chips.IsEnabled from IsReadOnly alone, so the latest of IsEnabled and
                // IsReadOnly to change decides; for example, IsEnabled false followed by
                // IsReadOnly false leaves the chips enabled.
                case nameof(IsReadOnly):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.IsReadOnly = IsReadOnly;
                    Chips.IsEnabled = !IsReadOnly;
                    break;
                case nameof(DisplayMember):
                    UpdateChipGroupDisplayMember();
                    break;
                case nameof(Keyboard):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.Keyboard = Keyboard;
                    break;
                case nameof(ReturnCommand):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.ReturnCommand = ReturnCommand;
                    break;
                case nameof(ReturnCommandParameter):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.ReturnCommandParameter = ReturnCommandParameter;
                    break;
                case nameof(CharacterCasing):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).InnerEditor.CharacterCasing = CharacterCasing;
                    break;
                case nameof(TextFontAttributes):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).EditorFontAttributes = TextFontAttributes;
                    break;
                case nameof(TextFontFamily):
                    if(Chips is InputChipGroup)
                        (Chips as InputChipGroup).EditorFontFamily = TextFontFamily;
                    break;
                case nameof(IsTokenIconVisible):
                    Chips.ChipIsIconVisible = IsTokenIconVisible;
                    break;
                case nameof(TokenUseRippleEffect):
                    Chips.ChipUseRippleEffect = TokenUseRippleEffect;
                    break;
                case nameof(TokenIconSize):
                    Chips.ChipIconSize = TokenIconSize;
                    break;
            }
            base.OnPropertyChanged(propertyName);
        }
        /// <summary>
        /// Selection made in the drop-down list reaches the bound lists only through the
        /// controller, as removed and added item lists.
        /// </summary>
        protected override void OnCollectionViewSelectionChanged(object sender, CollectionViewSelectionChangedEventArgs e) {
            SelectionController.CommitChanges(e.RemovedItems, e.AddedItems);
        }
        protected override void CreateAndAssignDataProvider() {
            DataProvider = new TokenEditDataProvider(this);
        }
        protected override EditBaseActualAppearance CreateActualAppearance() {
            return new TokenEditActualAppearance(this);
        }
        /// <summary>
        /// Any existing selection is dropped when a new non-null source arrives: all three lists
        /// are set to null inside the lock, the event is raised, and then pending selection held by
        /// the controller is applied. A null source clears nothing.
        /// </summary>
        protected override void OnItemsSourceChanged() {
            base.OnItemsSourceChanged();
            if(ItemsSource != null) {
                if(SelectedItems?.Count > 0 || SelectedValues?.Count > 0 || SelectedIndexes?.Count > 0) {
                    PropertyLocker.DoLockedActionIfNotLocked(() => {
                        MauiReflection.Element.SetValueFromRenderer(this, SelectedItemsProperty, null);
                        MauiReflection.Element.SetValueFromRenderer(this, SelectedIndexesProperty, null);
                        MauiReflection.Element.SetValueFromRenderer(this, SelectedValuesProperty, null);
                    });
                    RaiseSelectionChanged();
                }
                SelectionController.ApplyPendings();
            }
        }
        /// <summary>
        /// Re-runs the index path with null event arguments, so the controller rebuilds the
        /// selection from the current SelectedIndexes.
        /// </summary>
        protected override void OnValueMemberChanged() {
            OnSelectedIndexesCollectionChanged(this, null);
        }
        /// <summary>
        /// The chip group is rebuilt because only InputChipGroup has the typing box that filtering
        /// needs.
        /// </summary>
        protected override void OnFilterEnabledChanged() {
            base.OnFilterEnabledChanged();
            UpdateChips();
        }
        protected override void OnDisplayMemberChanged() {
            base.OnDisplayMemberChanged();
            Chips.DisplayMember = DisplayMember;
        }
        /// <summary>
        /// Commands receive the live SelectedItems list, not a copy.
        /// </summary>
        protected override object GetSelectionChangedCommandParameter() {
            return SelectedItems;
        }
        /// <summary>
        /// Scrolls to the most recently added item; with selection [A, B, C], the handle of C is
        /// looked up and scrolled to.
        /// </summary>
        internal override void EnsureSelectionVisible() {
            if(CollectionView == null || SelectedItems == null || SelectedItems.Count == 0)
                return;
            var displayItem = SelectedItems[SelectedItems.Count - 1];
            var index = CollectionView.FindItemHandle(displayItem);
            CollectionView.ScrollTo(index);
        }

        /// <summary>
        /// The drop-down gets its own list copy, so it never holds the bound collection; a null
        /// SelectedItems becomes an empty list.
        /// </summary>
        internal override void SetCollectionViewSelection() {
            if(CollectionView == null)
                return;
            if(SelectedItems != null)
                CollectionView.SelectedItems = new List<object>(SelectedItems.Cast<object>());
            else
                CollectionView.SelectedItems = new List<object>();
        }
        /// <summary>
        /// Sets layout and per-chip options; colours and fonts come separately from
        /// UpdateApprearance.
        /// </summary>
        internal void UpdateChipGroupAppearance() {
            Chips.Padding = GetChipGroupPadding();
            Chips.ChipPadding = ActualAppearance.TokenPadding;
            Chips.BoxMode = BoxMode;
            Chips.ChipIconSize = TokenIconSize;
            Chips.ChipUseRippleEffect = TokenUseRippleEffect;
            Chips.ChipIsIconVisible = IsTokenIconVisible;
        }
        /// <summary>
        /// A different list is assigned as the chip source. When it is the same instance and it
        /// raises no change notifications, RefreshData is forced, because the chips cannot see its
        /// edits. For example, a List&lt;object&gt; edited in place gets a refresh, while an
        /// ObservableCollection does not.
        /// </summary>
        internal void SetChipGroupSelection() {
            if(Chips == null)
                return;
            if(Chips.ItemsSource != SelectedItems) {
                Chips.ItemsSource = SelectedItems;
            } else if(!(SelectedItems is IBindingList) && !(SelectedItems is INotifyCollectionChanged) )
                Chips.RefreshData();
        }

        /// <summary>
        /// Detach and Attach tie the appearance object to this editor; unsubscribing the old one
        /// keeps it from driving updates after replacement.
        /// </summary>
        void UpdateChipsAppearance(TokenAppearance oldValue, TokenAppearance tokenAppearance) {
            (oldValue as IAppearanceElement)?.Detach();
            if(oldValue != null)
                oldValue.PropertyChanged -= OnAppearancePropertyChanged;
            (tokenAppearance as IAppearanceElement)?.Attach(this);
            if(tokenAppearance != null)
                tokenAppearance.PropertyChanged += OnAppearancePropertyChanged;
            UpdateApprearance();
        }

        /// <summary>
        /// Copies every token visual from ActualAppearance onto the chips and, for InputChipGroup,
        /// the editor's cursor, text colour, size and alignment; Chips must be non-null.
        /// </summary>
        void UpdateApprearance() {
            Chips.ChipBorderThickness = ActualAppearance.TokenBorderThickness;
            Chips.ChipCornerRadius = ActualAppearance.TokenCornerRadius;
            Chips.ChipBackgroundColor = ActualAppearance.TokenBackgroundColor;
            Chips.ChipBorderColor = ActualAppearance.TokenBorderColor;
            Chips.ChipTextColor = ActualAppearance.TokenTextColor;
            Chips.ChipIconColor = ActualAppearance.TokenIconColor;
            Chips.ChipPressedBackgroundColor = ActualAppearance.TokenPressedBackgroundColor;
            Chips.ChipPressedBorderColor = ActualAppearance.TokenPressedBorderColor;
            Chips.ChipPressedTextColor = ActualAppearance.TokenPressedTextColor;
            Chips.ChipPressedIconColor = ActualAppearance.TokenPressedIconColor;
            Chips.ChipFontFamily = ActualAppearance.TokenFontFamily;
            Chips.ChipFontSize = ActualAppearance.TokenFontSize;
            Chips.ChipFontAttributes = ActualAppearance.TokenFontAttributes;
            Chips.ChipIconIndent = ActualAppearance.TokenIconIndent;
            Chips.ChipPadding = ActualAppearance.TokenPadding;
            Chips.ChipUseRippleEffect = TokenUseRippleEffect;
            Chips.ChipIsIconVisible = IsTokenIconVisible;
            Chips.ChipIconSize = TokenIconSize;
            
            if (Chips is InputChipGroup inputChipGroup) {
                inputChipGroup.EditorCursorColor = ActualAppearance.CursorColor;
                inputChipGroup.EditorTextColor = ActualAppearance.TextColor;
                inputChipGroup.EditorFontSize = ActualAppearance.TextFontSize;
                inputChipGroup.InnerEditor.DisabledTextColor = ActualAppearance.DisabledTextColor;                
                inputChipGroup.InnerEditor.TextHorizontalAlignment = ActualAppearance.TextHorizontalAlignment;
            }
        }
        void OnAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            UpdateApprearance();
        }
        /// <summary>
        /// These three wrappers are created once and never replaced; only their Collection changes,
        /// which keeps the handler subscriptions valid.
        /// </summary>
        CollectionWrapper SelectedItemsCollectionWrapper { get; } = new CollectionWrapper();
        CollectionWrapper SelectedIndexesCollectionWrapper { get; } = new CollectionWrapper();
        CollectionWrapper SelectedValuesCollectionWrapper { get; } = new CollectionWrapper();
        /// <summary>
        /// Reapplies data-binding members after a new chip group is created, plus casing for the
        /// typing box.
        /// </summary>
        void UpdateChipGroupDataProperties() {  
            UpdateChipGroupIconMember();           
            UpdateChipGroupDisplayMember();
            if (Chips is InputChipGroup inputChipGroup)
                inputChipGroup.InnerEditor.CharacterCasing = CharacterCasing;
        }
        void UpdateChipGroupIconMember() {
            Chips.IconMember = IconMember;
        }
        void UpdateChipGroupDisplayMember() {
            Chips.DisplayMember = DisplayMember;
        }
        /// <summary>
        /// Builds a fresh group each time; the Chips setter disposes the previous one. In filter
        /// mode the typing box gets no padding, transparent borders and small minimum sizes, so it
        /// sits inline among the tokens.
        /// </summary>
        void UpdateChips() {
            if(IsFilterEnabled) {
                var chipGroup = new InputChipGroup();
                chipGroup.InnerEditor.TextVerticalAlignment = TextAlignment.Center;
                chipGroup.InnerEditor.BoxPadding = new Thickness(0d);
                chipGroup.InnerEditor.BoxMinWidth = 4d;
                chipGroup.InnerEditor.BoxMinHeight = 25d;
                chipGroup.EditorBorderColor = DXColor.Transparent;
                chipGroup.EditorFocusedBorderColor = DXColor.Transparent;
                chipGroup.EditorMinimumWidth = 4d;
                chipGroup.EditorMinimumHeight = 30d;
                Chips = chipGroup;
            } else
                Chips = new ChipGroup();
            // Parent is set before the data, selection and appearance steps so the new group is
            // attached to this editor when they run.
            Chips.Parent = this;
            Chips.BackgroundColor = DXColor.Transparent;
            Chips.ChipIsRemoveIconVisible = false;
            Chips.MinimumHeightRequest = 30d;
            UpdateChipGroupDataProperties();
            SetChipGroupSelection();
            UpdateChipGroupAppearance();
            // On the first call from OnAfterCtor, TokenAppearance is still unset, so this step is
            // skipped and the TokenAppearance callback applies it instead.
            if(TokenAppearance != null)
                UpdateApprearance();
        }
        /// <summary>
        /// Outlined mode gets no padding; any other box mode gets 4 units of top padding only.
        /// </summary>
        Thickness GetChipGroupPadding() {
            if (BoxMode == BoxMode.Outlined)
                return Thickness.Zero;
            return new Thickness(0d, 4d, 0d, 0d);
        }
        /// <summary>
        /// Rebuilds the controller's selection from the items list whenever the wrapped items list
        /// changes.
        /// </summary>
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            Update(() => SelectionController.UpdateSelectionFromItems(SelectedItems));
        }
        void OnSelectedValuesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            Update(() => SelectionController.UpdateSelectionFromValues(SelectedValues));
        }
        void OnSelectedIndexesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            Update(() => SelectionController.UpdateSelectionFromIndexes(SelectedIndexes));
        }
        /// <summary>
        /// The controller runs inside the lock and returns whether the selection changed. If
        /// DoLockedActionIfNotLocked skips the action, result stays false and nothing else runs. On
        /// true, the drop-down is resynced under the lock, the chips are updated, and the event is
        /// raised only when not locked.
        /// </summary>
        void Update(Func<bool> action) {
            bool result = false;
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                result = action();
            });
            if(result) {
                PropertyLocker.DoLockedActionIfNotLocked(SetCollectionViewSelection);
                SetChipGroupSelection();
                PropertyLocker.DoIfNotLocked(RaiseSelectionChanged);
            }
        }
        /// <summary>
        /// Each keystroke becomes both FilterText and DisplayText through SetValueFromRenderer, and
        /// the data provider then filters by the same text.
        /// </summary>
        void OnInnerEditorTextChanged(object sender, EventArgs e) {
            string value =  ((chips as InputChipGroup).EditorText);
            MauiReflection.Element.SetValueFromRenderer(this, FilterTextProperty, value);
            MauiReflection.Element.SetValueFromRenderer(this, DisplayTextPropertyKey, value);
            DataProvider.ApplyFilterText(value);
        }
    }
}
