/*
 * Keeps three views of one selection in step: the bindable SelectedItems list, the token group
 * (Chips) that shows each selected item as a chip beside an inner text editor, and the selection
 * of the suggestion collection view. A change to the collection view's selection is written into
 * SelectedItems. A change to SelectedItems reaches OnSelectedItemsCollectionChanged through
 * SelectedItemsCollectionWrapper; that handler copies the list back to the collection view,
 * refreshes the chips and raises the selection event. Text flows both ways between Text and the
 * inner editor, and most editor properties are forwarded to Chips by name in OnPropertyChanged.
 * Token colors, fonts and sizes come from ActualAppearance and are pushed again whenever the
 * attached TokenAppearance changes.
 */
namespace DevExpress.Maui.Editors {
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using DevExpress.Maui.CollectionView;
    using DevExpress.Maui.Core;
    using DevExpress.Maui.Core.Internal;
    using DevExpress.Maui.DataProviders;
    using DevExpress.Maui.Editors.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;

    /// <summary>
    /// Provides the ability to select a single value or multiple values from a list of options. Selected items are displayed as Input Chips inside the input field (a token field).
    /// </summary>
    public class AutoCompleteTokenEdit:AutoCompleteEditBase {

        /// <summary>
        /// Gets or sets a collection of selected data items in the suggestion box.
        /// </summary>
        public new IList SelectedItems {
            get { return (IList)GetValue(SelectedItemsProperty); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the path to the property in a suggestion (data) item that holds the icon (image) name.
        /// </summary>
        public string IconMember {
            get { return (string)GetValue(IconMemberProperty); }
            set { SetValue(IconMemberProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether to display the token icon.
        /// </summary>
        public bool IsTokenIconVisible {
            get { return (bool)GetValue(IsTokenIconVisibleProperty); }
            set { SetValue(IsTokenIconVisibleProperty, value); }
        }

        /// <summary>
        /// Gets or sets whether to enable the ripple effect for tokens.
        /// </summary>
        public bool TokenUseRippleEffect {
            get { return (bool)GetValue(TokenUseRippleEffectProperty); }
            set { SetValue(TokenUseRippleEffectProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size (width and height) of the token icon in logical pixels. 
        /// </summary>
        public Size TokenIconSize {
            get { return (Size)GetValue(TokenIconSizeProperty); }
            set { SetValue(TokenIconSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the appearance settings for tokens.
        /// </summary>
        public TokenAppearance TokenAppearance {
            get { return (TokenAppearance)GetValue(TokenAppearanceProperty); }
            set { SetValue(TokenAppearanceProperty, value); }
        }

        ///<inheritdoc/>
        public new AutoCompleteTokenEditActualAppearance ActualAppearance { get { return (AutoCompleteTokenEditActualAppearance)base.ActualAppearance; } }
        /// <inheritdoc/>
        protected override SelectionMode SelectionMode { 
            // Fixed to Multiple, so the suggestion list lets the user select several items no
            // matter what the base class would choose.
            get { return SelectionMode.Multiple; }
        }
        /// <summary>
        /// The token field this control renders. Its InnerEditor is the box the user types in, and
        /// most text and editor settings of this control are copied onto it rather than rendered
        /// directly.
        /// </summary>
        internal InputChipGroup Chips { get; } = new InputChipGroup();
        /// <summary>
        /// Follows whichever list SelectedItems currently holds. Its CollectionChanged is
        /// subscribed once, in the constructor, so replacing the list needs no resubscription.
        /// </summary>
        internal CollectionWrapper SelectedItemsCollectionWrapper { get; } = new CollectionWrapper();
        /// <summary>
        /// True only while Text is being copied into the inner editor. It is reset in a finally
        /// block, so an exception thrown by the editor cannot leave it stuck at true.
        /// </summary>
        bool isTextSyncing;

        internal static void Init() { }
        static readonly BPRegistrar<AutoCompleteTokenEdit> builder = new BPRegistrar<AutoCompleteTokenEdit>();
        /// <summary>  
        /// Identifies the SelectedItems bindable property.  
        /// </summary>
        public static readonly BindableProperty SelectedItemsProperty = builder.Create<IList>("SelectedItems", 
            null,
            (x, ov, nv) => x.OnSelectedItemsPropertyCollectionChanged(),
            null, null,
            BindingMode.TwoWay);
        /// <summary>  
        /// Identifies the IconMember bindable property.  
        /// </summary>
        public static readonly BindableProperty IconMemberProperty = builder.Create<string>("IconMember",
            string.Empty,
            (x, ov, nv) => x.UpdateChipGroupIconMember(),
            null, null,
            BindingMode.OneWay);
        /// <summary>  
        /// Identifies the IsTokenIconVisible bindable property.  
        /// </summary>
        public static readonly BindableProperty IsTokenIconVisibleProperty = builder.Create<bool>("IsTokenIconVisible", 
            false, null, null, null,
            BindingMode.OneWay);
        /// <summary>  
        /// Identifies the TokenUseRippleEffect bindable property.  
        /// </summary>
        public static readonly BindableProperty TokenUseRippleEffectProperty = builder.Create<bool>("TokenUseRippleEffect", 
            true, null, null, null,
            BindingMode.OneWay);
        /// <summary>  
        /// Identifies the TokenIconSize bindable property.  
        /// </summary>
        public static readonly BindableProperty TokenIconSizeProperty = builder.Create<Size>("TokenIconSize",
            new Size(24, 24), null, null, null,
            BindingMode.OneWay);
        /// <summary>  
        /// Identifies the TokenAppearance bindable property.  
        /// </summary>
        public static readonly BindableProperty TokenAppearanceProperty = builder.Create<TokenAppearance>("TokenAppearance",
            default(TokenAppearance),
            (x, ov, nv) => x.UpdateTokenAppearance(ov, nv),
            null, null,
            BindingMode.OneWay);
        /// <summary>
        /// Initializes a new instance of the <see cref = "AutoCompleteTokenEdit" /> class.
        /// </summary>
        public AutoCompleteTokenEdit() {
            // Assigning the list runs the property callback before the wrapper handler is attached
            // further down. UpdateChips then sets Chips.ItemsSource directly, so the first list
            // reaches the chips without a change notification.
            SelectedItems = new ObservableCollectionCore<object>();
            // Runs UpdateTokenAppearance, which already reads Chips; this works because Chips is
            // created by its field initializer before the constructor body starts.
            TokenAppearance = new TokenAppearance();
            IsStartIconVisible = false;
            Chips.Parent = this;
            SelectedItemsCollectionWrapper.CollectionChanged += OnSelectedItemsCollectionChanged;
            UpdateChips();
        }
        
        ///<inheritdoc/>
        protected override object GetSelectionChangedCommandParameter() {
            // Passes the live list itself, so a command sees later edits made to it.
            return SelectedItems;
        }

        /// <inheritdoc/>
        protected override void OnDisplayMemberChanged() {
            base.OnDisplayMemberChanged();
            // The same assignment also happens in the DisplayMember case of OnPropertyChanged, so
            // either path leaves the chips in step.
            Chips.DisplayMember = DisplayMember;
        }

        /// <inheritdoc/>
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // The items source provider always takes this control's context. TokenAppearance takes
            // it only when it has no BindingContext of its own, so a context set on it explicitly
            // is kept.
            SetInheritedContext(ItemsSourceProvider);
            if(TokenAppearance != null && !TokenAppearance.IsSet(BindableObject.BindingContextProperty)) {
                SetInheritedContext(TokenAppearance);
            }
        }
        /// <inheritdoc/>
        protected override AutoCompleteEditBaseActualAppearance CreateActualAppearance() {
            return new AutoCompleteTokenEditActualAppearance(this);
        }
        /// <inheritdoc/>
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            // Property names are matched as strings. A renamed property would silently stop being
            // forwarded. Every case runs before base.OnPropertyChanged.
            switch(propertyName) {
                case "IsEnabled":
                    Chips.IsEnabled = IsEnabled;
                    break;
                case "Text":
                    // Marks the copy so that the TextChanged handler it triggers reports the
                    // change as programmatic.
                    isTextSyncing = true;
                    try {
                        Chips.InnerEditor.Text = Text;
                    } finally {
                        isTextSyncing = false;
                    }
                    break;
                case "PlaceholderText":
                    Chips.EditorPlaceholderText = PlaceholderText;
                    break;
                case "TextColor":
                    Chips.EditorTextColor = TextColor;
                    break;
                case "DisabledTextColor":
                    Chips.InnerEditor.DisabledTextColor = DisabledTextColor;
                    break;
                case "BoxMode":
                    Chips.BoxMode = BoxMode;
                    // The box mode changes the padding-free layout of the chips, and the
                    // appearance values are pushed again afterwards.
                    UpdateApprearance();
                    break;
                case "TextFontSize":
                    Chips.InnerEditor.TextFontSize = TextFontSize;
                    break;
                case "FontAutoScalingEnabled":
                    Chips.FontAutoScalingEnabled = FontAutoScalingEnabled;
                    break;
                case "TextHorizontalAlignment":
                    Chips.InnerEditor.TextHorizontalAlignment = TextHorizontalAlignment;
                    break;
                case "ReturnType":
                    Chips.InnerEditor.ReturnType = ReturnType;
                    break;
                case "CursorColor":
                    Chips.InnerEditor.CursorColor = CursorColor;
                    break;
                case "ReturnCommand":
                    Chips.InnerEditor.ReturnCommand = ReturnCommand;
                    break;
                case "ReturnCommandParameter":
                    Chips.InnerEditor.ReturnCommandParameter = ReturnCommandParameter;
                    break;
                case "IsReadOnly":
                    Chips.InnerEditor.IsReadOnly = IsReadOnly;
                    // Chips.IsEnabled is written here and in the IsEnabled case, so whichever of
                    // the two changed last decides. For example, IsReadOnly set to false after
                    // IsEnabled set to false enables the chips again.
                    Chips.IsEnabled = !IsReadOnly;
                    break;
                case "DisplayMember":
                    Chips.DisplayMember = DisplayMember;
                    break;
                case "Keyboard":
                    Chips.InnerEditor.Keyboard = Keyboard;
                    break;
                case "CharacterCasing":
                    Chips.InnerEditor.CharacterCasing = CharacterCasing;
                    break;
                case "TextFontAttributes":
                    Chips.EditorFontAttributes = TextFontAttributes;
                    break;
                case "TextFontFamily":
                    Chips.EditorFontFamily = TextFontFamily;
                    break;
                case "IsTokenIconVisible":
                    Chips.ChipIsIconVisible = IsTokenIconVisible;
                    break;
                case "TokenUseRippleEffect":
                    Chips.ChipUseRippleEffect = TokenUseRippleEffect;
                    break;
                case "TokenIconSize":
                    Chips.ChipIconSize = TokenIconSize;
                    break;
            }
            base.OnPropertyChanged(propertyName);
        }

        /// <inheritdoc/>
        protected override void OnCollectionViewSelectionChanged(object sender, CollectionViewSelectionChangedEventArgs e) {
            // The work runs through PropertyLocker, as the other two sync paths in this class do,
            // so the Add below is not echoed straight back into the collection view by
            // UpdateCollectionViewSelectedItems.
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                if(e.AddedItems.Count <= 0 && e.RemovedItems.Count <= 0) {
                    return;
                }
                if(SelectedItems == null) {
                    // A null list is replaced first, so the Add or Remove below always has a
                    // target.
                    MauiReflection.Element.SetValueFromRenderer(this, SelectedItemsProperty, new ObservableCollectionCore<object>());
                }
                // Only the first added or removed item is applied, and an add wins over a remove.
                // Added [A] with removed [B] adds A and leaves B selected.
                if(e.AddedItems.Count > 0) {
                    SelectedItems.Add(e.AddedItems[0]);
                } else {
                    SelectedItems.Remove(e.RemovedItems[0]);
                }
                // A list that raises no change notification, such as a plain List of objects,
                // would not update the chips by itself, so they are redrawn manually.
                if(!(SelectedItems is IBindingList) && !(SelectedItems is INotifyCollectionChanged)) {
                    Chips.RefreshData();
                }
                return;
            });
        }
        /// <inheritdoc/>
        protected override void CreateAndAssignDataProvider() {
            DataProvider = new AutoCompleteTokenEditDataProvider(this);
        }

        /// <summary>
        /// Pushes padding and the token icon and ripple settings in one pass. The constructor calls
        /// it through UpdateChips.
        /// </summary>
        internal void UpdateChipGroupAppearance() {
            Chips.Padding = GetChipGroupPadding();
            Chips.BoxMode = BoxMode;
            Chips.ChipIconSize = TokenIconSize;
            Chips.ChipUseRippleEffect = TokenUseRippleEffect;
            Chips.ChipIsIconVisible = IsTokenIconVisible;
        }
        internal override void EnsureSelectionVisible() {
            // Returns when nothing is selected. Otherwise it scrolls to the last item in
            // SelectedItems, which is the newest when items arrive through Add.
            if(CollectionView == null || CollectionView.SelectedItems == null || SelectedItems.Count == 0) {
                return;
            }
            var lastSelectedItem = SelectedItems[SelectedItems.Count - 1];
            var itemHandle = CollectionView.FindItemHandle(lastSelectedItem);
            CollectionView.ScrollTo(itemHandle);
        }
        internal override void SetCollectionViewSelection() {
            UpdateCollectionViewSelectedItems();
        }
        void OnSelectedItemsPropertyCollectionChanged() {
            // Points the wrapper at the new list. Later edits to that list then reach
            // OnSelectedItemsCollectionChanged.
            SelectedItemsCollectionWrapper.Collection = SelectedItems;
        }
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            // The order is: the collection view first, then the chips, then the SelectionChanged
            // event, so handlers of the event see both views already updated.
            UpdateCollectionViewSelectedItems();
            // A replaced list is handed to the chips. The same list that cannot notify is
            // refreshed instead, so notifying lists are not redrawn twice.
            if(Chips.ItemsSource != SelectedItems) {
                Chips.ItemsSource = SelectedItems;
            }
            else if(!(SelectedItems is IBindingList) && !(SelectedItems is INotifyCollectionChanged)) {
                Chips.RefreshData();
            }
            RaiseSelectionChanged();
        }
        void UpdateCollectionViewSelectedItems() {
            if(CollectionView == null) {
                return;
            }
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                if(SelectedItems != null) {
                    // The collection view gets a copy, not the live list. A null SelectedItems
                    // gives an empty list, which clears the selection.
                    CollectionView.SelectedItems = new List<object>(SelectedItems.Cast<object>());
                }
                else {
                    CollectionView.SelectedItems = new List<object>();
                }
            });
        }
        Thickness GetChipGroupPadding() {
            // The outlined box needs no gap. The other box modes push the chips down by 4 at the
            // top, for example Thickness(0, 4, 0, 0).
            if(BoxMode == BoxMode.Outlined) {
                return Thickness.Zero;
            }
            return new Thickness(0, 4, 0, 0);
        }
        void UpdateChips() {
            // Subscribes handlers, so it must run only once: a second call would make every text
            // change and delete press run twice.
            Chips.InnerEditor.TextChanged += OnInnerEditorTextChanged;
            Chips.InnerEditor.DeletePressed += OnInnerEditorDeletePressed;
            Chips.HandleTaps = true;
            Chips.BackgroundColor = DXColor.Transparent;
            Chips.EditorBorderColor = DXColor.Transparent;
            Chips.EditorFocusedBorderColor = DXColor.Transparent;
            Chips.ChipIsRemoveIconVisible = false;
            Chips.InnerEditor.TextVerticalAlignment = TextAlignment.Center;
            Chips.InnerEditor.BoxMinWidth = 4;
            Chips.InnerEditor.BoxMinHeight = 25;
            Chips.InnerEditor.BoxPadding = new Thickness(0);
            Chips.EditorMinimumWidth = 4;
            Chips.EditorMinimumHeight = 30;
            Chips.MinimumHeightRequest = 30;
            // Data settings go before appearance settings, so the chips have their items source
            // before padding and icon options are applied.
            UpdateChipGroupDataProperties();
            UpdateChipGroupAppearance();
        }
        void UpdateChipGroupDataProperties() {
            Chips.ItemsSource = SelectedItems;
            Chips.DisplayMember = DisplayMember;
            Chips.IconMember = IconMember;
            Chips.HandleTaps = true;
            Chips.InnerEditor.CharacterCasing = CharacterCasing;
        }
        void UpdateChipGroupIconMember() {
            Chips.IconMember = IconMember;
        }
        void OnInnerEditorTextChanged(object sender, System.EventArgs e) {
            PropertyLocker.DoLockedActionIfNotLocked(() => {
                // Copies the typed text into Text under the lock. Setting Text then runs the Text
                // case of OnPropertyChanged, which writes the same value back into the inner
                // editor.
                SetValue(TextProperty, Chips.EditorText);
            });
            // A change that came from the Text property is reported as programmatic, any other as user input.
            SendTextChanged(isTextSyncing ? AutoCompleteEditTextChangeReason.ProgrammaticChange : AutoCompleteEditTextChangeReason.UserInput);
        }
        void UpdateTokenAppearance(TokenAppearance oldValue, TokenAppearance tokenAppearance) {
            (oldValue as IAppearanceElement)?.Detach();
            if(oldValue != null) {
                oldValue.PropertyChanged -= OnAppearancePropertyChanged;
            }
            (tokenAppearance as IAppearanceElement)?.Attach(this);
            if(tokenAppearance != null) {
                tokenAppearance.PropertyChanged += OnAppearancePropertyChanged;
            }
            // Refreshes at once, so the chips show the new appearance without waiting for one of
            // its properties to change.
            UpdateApprearance();
        }
        void UpdateApprearance() {
            // Reads the resolved values from ActualAppearance rather than from TokenAppearance, so
            // unset token properties still get a value.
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

            // Editor values are applied in the same pass as the token values. A change to the
            // appearance therefore updates both the chips and the text box.
            Chips.EditorCursorColor = ActualAppearance.CursorColor;
            Chips.EditorTextColor = ActualAppearance.TextColor;
            Chips.EditorFontSize = ActualAppearance.TextFontSize;
            Chips.InnerEditor.DisabledTextColor = ActualAppearance.DisabledTextColor;
            Chips.InnerEditor.TextHorizontalAlignment = ActualAppearance.TextHorizontalAlignment;
            Chips.ChipPadding = ActualAppearance.TokenPadding;
        }
        void OnAppearancePropertyChanged(object sender, PropertyChangedEventArgs e) {
            UpdateApprearance();
        }
        void OnInnerEditorDeletePressed(object sender, System.EventArgs e) {
            // Backspace in an empty editor removes a token, and does nothing once text is typed or
            // no item is selected. A null SelectedItems counts as no item selected.
            if(!string.IsNullOrEmpty(Text) || SelectedItems == null || SelectedItems.Count == 0) {
                return;
            }
            // A highlighted chip is removed first and its highlight is cleared. With tokens A, B,
            // C and B highlighted, B goes. With none highlighted, the last token, C, goes.
            if(Chips.HighlightedChip != null) {
                SelectedItems.Remove(Chips.HighlightedChip.BindingContext);
                Chips.HighlightedChip = null;
                return;
            }
            SelectedItems.RemoveAt(SelectedItems.Count - 1);
        }
    }
}
