/*
 * Base class for editors that show a list of items in a drop-down. It keeps the bound ItemsSource
 * in a CollectionWrapper and builds a ZenbeDor list view from it only when EnsureCollectionView is
 * first called. It then pushes the display member, the templates, the selection and the drop-down
 * appearance into that view. Derived editors supply the selection mode, the data provider, how
 * selection is copied into and read back from the view, and the command parameter. Until the view
 * exists, most update paths return early or only touch the appearance context. While selection is
 * set from code, the view's SelectionChanged handler is detached.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.ComponentModel;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.CollectionView;
using System.Windows.Input;

namespace DevExpress.Maui.Editors {
    public abstract class ItemsEditBase : EditBase, IItemsController {
        /// <summary>
        /// Shared registrar for every bindable property below. Each change callback receives the
        /// instance and calls the matching On...Changed method.
        /// </summary>
        static readonly BPRegistrar<ItemsEditBase> builder = new BPRegistrar<ItemsEditBase>();

        public static readonly BindableProperty ItemsSourceProperty =
            builder.Create<System.Collections.IEnumerable>(nameof(ItemsSource), null, (x, ov, nv) => x.OnItemsSourceChanged());
        public static readonly BindableProperty DisplayMemberProperty =
            builder.Create<string>(nameof(DisplayMember), null, (x, ov, nv) => x.OnDisplayMemberChanged());
        public static readonly BindableProperty ItemTemplateProperty =
            builder.Create<DataTemplate>(nameof(ItemTemplate), null);
        public static readonly BindableProperty IsDropDownOpenProperty =
            builder.Create(nameof(IsDropDownOpen), false, BindingMode.TwoWay);
        public static readonly BindableProperty DropDownBackgroundColorProperty =
            builder.Create(nameof(DropDownBackgroundColor), DXColor.White, (x, ov, nv) => x.OnDropDownBackgroundColorChanged());
        public static readonly BindableProperty DropDownItemTextColorProperty =
            builder.Create(nameof(DropDownItemTextColor), DXColor.Black, (x, ov, nv) => x.OnDropDownItemTextColorChanged());
        public static readonly BindableProperty DropDownSelectedItemBackgroundColorProperty =
            builder.Create(nameof(DropDownSelectedItemBackgroundColor), DXColor.LightGray, (x, ov, nv) => x.OnDropDownSelectedItemBackgroundColorChanged());
        public static readonly BindableProperty DropDownSelectedItemTextColorProperty =
            builder.Create(nameof(DropDownSelectedItemTextColor), DXColor.Black, (x, ov, nv) => x.OnDropDownSelectedItemTextColorChanged());
        /// <summary>
        /// The default is a NaN thickness rather than zero.
        /// IItemsController.IsDropDownItemPaddingSet uses IsSet to tell an explicit padding apart
        /// from this default.
        /// </summary>
        public static readonly BindableProperty DropDownItemPaddingProperty =
            builder.Create(nameof(DropDownItemPadding), new Thickness(double.NaN), (x, ov, nv) => x.OnDropDownItemPaddingChanged());
        public static readonly BindableProperty DropDownItemFontSizeProperty =
            builder.Create(nameof(DropDownItemFontSize), 16d, (x, ov, nv) => x.OnDropDownItemFontSizeChanged());
        public static readonly BindableProperty DropDownItemFontAttributesProperty =
            builder.Create(nameof(DropDownItemFontAttributes), FontAttributes.None, (x, ov, nv) => x.OnDropDownItemFontAttributesChanged());
        public static readonly BindableProperty DropDownItemFontFamilyProperty =
            builder.Create(nameof(DropDownItemFontFamily), (string)null, (x, ov, nv) => x.OnDropDownItemFontFamilyChanged());
        public static readonly BindableProperty KeyboardProperty =
            builder.Create(nameof(Keyboard), Keyboard.Text);
        public static readonly BindableProperty KeepFocusOnItemSelectionProperty =
            builder.Create(nameof(KeepFocusOnItemSelection), true);
        /// <summary>
        /// This can stay null. ActualNoResultsFoundText then falls back to the localized text.
        /// </summary>
        public static readonly BindableProperty NoResultsFoundTextProperty =
            builder.Create<string>(nameof(NoResultsFoundText), null, BindingMode.TwoWay);
        public static readonly BindableProperty SelectionChangedCommandProperty =
            builder.Create<ICommand>(nameof(SelectionChangedCommand), null);

        /// <summary>
        /// Created lazily in EnsureCollectionView. Until then it is null, and template, visual-data
        /// and collection-change updates do nothing.
        /// </summary>
        DevExpress.Maui.CollectionView.ZenbeDor collectionView;
        /// <summary>
        /// Both default templates are built once, on first need, and reused each time the default
        /// template is applied again.
        /// </summary>
        DataTemplate defaultItemTemplate;
        DataTemplate defaultSelectedItemTemplate;

        /// <summary>
        /// Read when the view is created. UpdateVisualData replaces it with SelectionMode.None
        /// while HasEmptyItem is true.
        /// </summary>
        protected abstract SelectionMode SelectionMode { get; }
        protected abstract object GetSelectionChangedCommandParameter();

        /// <summary>
        /// Called with the view's SelectionChanged handler detached, so copying the editor's
        /// selection into the view does not echo back into OnCollectionViewSelectionChanged.
        /// </summary>
        internal abstract void SetCollectionViewSelection();
        internal abstract void EnsureSelectionVisible();
        protected abstract void OnCollectionViewSelectionChanged(object sender, DevExpress.Maui.CollectionView.CollectionViewSelectionChangedEventArgs e);
        /// <summary>
        /// Called from the base constructor, so an override runs before the derived class's own
        /// constructor body and its field initializers' dependents are in place.
        /// </summary>
        protected abstract void CreateAndAssignDataProvider();

        /// <summary>
        /// Holds the current ItemsSource. Its CollectionChanged event reassigns the view's
        /// ItemsSource.
        /// </summary>
        internal DevExpress.Maui.Core.Internal.CollectionWrapper CollectionWrapper { get; } = new DevExpress.Maui.Core.Internal.CollectionWrapper();
        internal Internal.ItemFormatter ItemFormatter { get; } = new Internal.ItemFormatter();
        /// <summary>
        /// Shared with derived editors. OnCollectionWrapperCollectionChanged pushes the collection
        /// to the view only through this locker.
        /// </summary>
        internal DevExpress.Maui.Core.Internal.Locker PropertyLocker { get; } = new DevExpress.Maui.Core.Internal.Locker();
        public event EventHandler SelectionChanged;
        internal event EventHandler ItemFormatterChanged;

        /// <summary>
        /// Order matters here: SelectionChanged event handlers run first, then
        /// SelectionChangedCommand runs with the parameter that the derived editor builds.
        /// </summary>
        internal void RaiseSelectionChanged() {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(SelectionChangedCommand, GetSelectionChangedCommandParameter());
        }

        /// <summary>
        /// Subscribes to wrapper changes before anything can set ItemsSource. It also hooks
        /// Unloaded so an open drop-down is reset.
        /// </summary>
        public ItemsEditBase() {
            CollectionWrapper.CollectionChanged += OnCollectionWrapperCollectionChanged;
            Unloaded += OnUnloaded;
            CreateAndAssignDataProvider();
        }
        public System.Collections.IEnumerable ItemsSource {
            get => (System.Collections.IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }
        public DataTemplate ItemTemplate {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
        public string DisplayMember {
            get => (string)GetValue(DisplayMemberProperty);
            set => SetValue(DisplayMemberProperty, value);
        }
        public bool IsDropDownOpen {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }
        public bool KeepFocusOnItemSelection {
            get => (bool)GetValue(KeepFocusOnItemSelectionProperty);
            set => SetValue(KeepFocusOnItemSelectionProperty, value);
        }
        public Color DropDownBackgroundColor {
            get => (Color)GetValue(DropDownBackgroundColorProperty);
            set => SetValue(DropDownBackgroundColorProperty, value);
        }
        public Color DropDownItemTextColor {
            get => (Color)GetValue(DropDownItemTextColorProperty);
            set => SetValue(DropDownItemTextColorProperty, value);
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double DropDownItemFontSize {
            get => (double)GetValue(DropDownItemFontSizeProperty);
            set => SetValue(DropDownItemFontSizeProperty, value);
        }
        public FontAttributes DropDownItemFontAttributes {
            get => (FontAttributes)GetValue(DropDownItemFontAttributesProperty);
            set => SetValue(DropDownItemFontAttributesProperty, value);
        }
        public string DropDownItemFontFamily {
            get => (string)GetValue(DropDownItemFontFamilyProperty);
            set => SetValue(DropDownItemFontFamilyProperty, value);
        }
        public Thickness DropDownItemPadding {
            get => (Thickness)GetValue(DropDownItemPaddingProperty);
            set => SetValue(DropDownItemPaddingProperty, value);
        }
        public Color DropDownSelectedItemBackgroundColor {
            get => (Color)GetValue(DropDownSelectedItemBackgroundColorProperty);
            set => SetValue(DropDownSelectedItemBackgroundColorProperty, value);
        }
        public Color DropDownSelectedItemTextColor {
            get => (Color)GetValue(DropDownSelectedItemTextColorProperty);
            set => SetValue(DropDownSelectedItemTextColorProperty, value);
        }
        public Keyboard Keyboard {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }
        public string NoResultsFoundText {
            get => (string)GetValue(NoResultsFoundTextProperty);
            set => SetValue(NoResultsFoundTextProperty, value);
        }
        public ICommand SelectionChangedCommand {
            get => (ICommand)GetValue(SelectionChangedCommandProperty);
            set => SetValue(SelectionChangedCommandProperty, value);
        }
        public new ItemsEditBaseActualAppearance ActualAppearance => (ItemsEditBaseActualAppearance)base.ActualAppearance;

        internal Internal.ItemsEditDataProviderBase DataProvider { get; set; }
        /// <summary>
        /// Example: if NoResultsFoundText is null, the ComboBox_NotFound string from
        /// EditorLocalizer is used; any non-null value, including an empty string, is used as is.
        /// </summary>
        internal string ActualNoResultsFoundText => NoResultsFoundText ?? EditorLocalizer.GetString(EditorStringId.ComboBox_NotFound);
        internal DevExpress.Maui.CollectionView.ZenbeDor CollectionView { get => collectionView; private set => collectionView = value; }
        internal TextEdit FilterTextEditor { get; set; }
        internal DropDownItemsAppearanceContext DropDownAppearanceContext { get; set; }

        /// <summary>
        /// When true, UpdateVisualData clears the display member, disables selection in the view
        /// and forces the default templates.
        /// </summary>
        public bool HasEmptyItem { get; set; }
        /// <summary>
        /// Returns null in this class, so the view is added as a logical child. Derived editors
        /// that return a mode skip that step.
        /// </summary>
        internal virtual PickerShowMode? ActualContentDisplayMode => null;

        /// <summary>
        /// The first call creates and configures the view. Later calls only reapply the appearance
        /// context. Every call then resyncs selection and appearance.
        /// </summary>
        internal void EnsureCollectionView() {
            if (CollectionView == null) {
                CollectionView = new DevExpress.Maui.CollectionView.ZenbeDor() {
                    ReduceSizeToContent = true,
                    SelectionMode = SelectionMode,
                    AllowCascadeUpdate = false,
                    AllowDeselectSingleItem = true,
                };
                UpdateCollectionViewMargin();
                // Kept if already assigned, so only a missing context is created from the current
                // ActualAppearance.
                if (DropDownAppearanceContext == null) {
                    DropDownAppearanceContext = new DropDownItemsAppearanceContext(ActualAppearance);
                }
                // Has to come after the appearance context exists, because both the wrapped
                // selected template and the default item views take DropDownAppearanceContext.
                UpdateCollectionViewItemTemplate();
                CollectionView.ItemsSource = CollectionWrapper.Collection;
                CollectionView.DisplayMember = DisplayMember;
                if (ActualContentDisplayMode == null) {
                    AddLogicalChild(CollectionView);
                }
            } else {
                // On later calls the view already exists, so only the current appearance is
                // reapplied to it.
                DropDownAppearanceContext.Apply();
            }
            // Detaching first keeps exactly one handler attached however many times this runs, and
            // keeps the programmatic selection below from raising
            // OnCollectionViewSelectionChanged.
            UnsubscribeCollectionView();
            SetCollectionViewSelection();
            SubscribeCollectionView();
            UpdateCollectionViewAppearance();
        }

        /// <summary>
        /// IsEnabled is copied to the view only after the view exists, and only when the property
        /// changes.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            if (CollectionView != null) {
                if(propertyName == nameof(IsEnabled)) CollectionView.IsEnabled = IsEnabled;
            }
        }

        /// <summary>
        /// Unlike UpdateCollectionViewItemTemplate, this clears both view templates when
        /// ItemTemplate is null instead of installing the default DropDownItemView templates.
        /// </summary>
        protected void ResetCollectionViewItemTemplate() {
            if (CollectionView == null) return;
            if (ItemTemplate != null) {
                CollectionView.ItemTemplate = ItemTemplate;
                CollectionView.SelectedItemTemplate = DropDownSelectedItemTemplateWrapper.Create(ItemTemplate, DropDownAppearanceContext);
            } else {
                CollectionView.ItemTemplate = null;
                CollectionView.SelectedItemTemplate = null;
            }
        }

        /// <summary>
        /// A custom ItemTemplate is used only when hasEmptyItem is false. The selected-item
        /// template wraps it with the appearance context. Otherwise the default templates are
        /// applied.
        /// </summary>
        internal void UpdateCollectionViewItemTemplate(bool hasEmptyItem = false) {
            if (CollectionView == null) return;
            if (ItemTemplate != null && !hasEmptyItem) {
                CollectionView.ItemTemplate = ItemTemplate;
                CollectionView.SelectedItemTemplate = DropDownSelectedItemTemplateWrapper.Create(ItemTemplate, DropDownAppearanceContext);
            } else {
                SetDefaultCollectionViewItemTemplate();
            }
        }
        /// <summary>
        /// Each template builds its view with the current DropDownAppearanceContext and the shared
        /// ItemFormatter, so formatter changes reach views created afterwards.
        /// </summary>
        protected virtual void SetDefaultCollectionViewItemTemplate() {
            if (defaultItemTemplate == null) {
                defaultItemTemplate = new DataTemplate(() => new DropDownItemView() { Appearance = DropDownAppearanceContext, ItemFormatter = ItemFormatter });
            }
            if (defaultSelectedItemTemplate == null) {
                defaultSelectedItemTemplate = new DataTemplate(() => new DropDownSelectedItemView() { Appearance = DropDownAppearanceContext, ItemFormatter = ItemFormatter });
            }
            CollectionView.ItemTemplate = defaultItemTemplate;
            CollectionView.SelectedItemTemplate = defaultSelectedItemTemplate;
        }
        /// <summary>
        /// Replaces the view's items with listData. The selection handler stays detached until
        /// selection has been restored by SetCollectionViewSelection.
        /// </summary>
        internal void UpdateVisualData(object listData) {
            if(CollectionView == null) return;
            UnsubscribeCollectionView();
            // Selection is cleared before the items are swapped so the old selected item is not
            // carried into the new list.
            CollectionView.SelectedItem = null;
            CollectionView.ItemsSource = listData;
            // With HasEmptyItem, both the view and the formatter get an empty member name, and
            // selection is turned off. Otherwise the editor's DisplayMember and SelectionMode are
            // restored.
            CollectionView.DisplayMember = HasEmptyItem ? string.Empty : DisplayMember;
            ItemFormatter.MemberName = HasEmptyItem ? string.Empty : DisplayMember;
            CollectionView.SelectionMode = HasEmptyItem ? SelectionMode.None : SelectionMode;
            UpdateCollectionViewItemTemplate(HasEmptyItem);
            SetCollectionViewSelection();
            SubscribeCollectionView();
        }

        protected override void OnCornerRadiusChanged() {
            base.OnCornerRadiusChanged();
            UpdateCollectionViewMargin();
        }
        /// <summary>
        /// Only the wrapper is updated here. The view picks up the new collection through
        /// OnCollectionWrapperCollectionChanged, if the view exists.
        /// </summary>
        protected virtual void OnItemsSourceChanged() {
            ThreadUtils.RunSafe(() => CollectionWrapper.Collection = ItemsSource );
        }
        /// <summary>
        /// The formatter, the view and ItemFormatterChanged listeners are updated in this order
        /// inside one RunSafe call.
        /// </summary>
        protected virtual void OnDisplayMemberChanged() {
            ThreadUtils.RunSafe(() => {
                ItemFormatter.MemberName = DisplayMember;
                if (CollectionView != null) {
                    CollectionView.DisplayMember = DisplayMember;
                }
                ItemFormatterChanged?.Invoke(this, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Closes the drop-down when the editor is unloaded, so IsDropDownOpen reads false
        /// afterwards. The value is set through the renderer path instead of SetValue.
        /// </summary>
        void OnUnloaded(object sender, EventArgs e) {
            if (IsDropDownOpen) {
                MauiReflection.Element.SetValueFromRenderer(this, IsDropDownOpenProperty, false);
            }
        }

        /// <summary>
        /// Kept paired with SubscribeCollectionView. Both dereference CollectionView, so they must
        /// run only after the view is created.
        /// </summary>
        void UnsubscribeCollectionView()
        {
            CollectionView.SelectionChanged -= OnCollectionViewSelectionChanged;
        }

        void SubscribeCollectionView()
        {
            CollectionView.SelectionChanged += OnCollectionViewSelectionChanged;
        }


        /// <summary>
        /// Does nothing before the view is created. EnsureCollectionView assigns the wrapper's
        /// collection itself when it builds the view.
        /// </summary>
        void OnCollectionWrapperCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            if (CollectionView == null) {
                return;
            }
            // The reassignment runs through PropertyLocker via DoLockedActionIfNotLocked, so other
            // code using the same locker interacts with this path.
            PropertyLocker.DoLockedActionIfNotLocked(() => CollectionView.ItemsSource = this.CollectionWrapper.Collection);
        }
        void UpdateCollectionViewMargin() {
        }

        /// <summary>
        /// Uses IsSet rather than comparing values, so an explicitly assigned value counts even
        /// when it equals the NaN default.
        /// </summary>
        bool IItemsController.IsDropDownItemPaddingSet() {
            return IsSet(DropDownItemPaddingProperty);
        }
        void OnDropDownItemTextColorChanged() {
            DropDownAppearanceContext?.UpdateDropDownItemTextColor();
        }
        void OnDropDownSelectedItemBackgroundColorChanged() {
            DropDownAppearanceContext?.UpdateDropDownSelectedItemBackgroundColor();
        }
        void OnDropDownSelectedItemTextColorChanged() {
            DropDownAppearanceContext?.UpdateDropDownSelectedItemTextColor();
        }
        /// <summary>
        /// Takes the color from ActualAppearance.DropDownBackgroundColor rather than the raw
        /// property, then updates the appearance context. Before the view exists, only the context
        /// is updated, if present.
        /// </summary>
        void OnDropDownBackgroundColorChanged() {
            if(CollectionView != null) CollectionView.BackgroundColor = ActualAppearance.DropDownBackgroundColor;
            DropDownAppearanceContext?.UpdateDropDownBackgroundColor();
        }
        void OnDropDownItemFontSizeChanged() {
            DropDownAppearanceContext?.UpdateDropDownItemFontSize();
        }
        void OnDropDownItemPaddingChanged() {
            DropDownAppearanceContext?.UpdateDropDownItemPadding();
        }
        void OnDropDownItemFontAttributesChanged() {
            DropDownAppearanceContext?.UpdateDropDownItemFontAttributes();
        }
        void OnDropDownItemFontFamilyChanged() {
            DropDownAppearanceContext?.UpdateDropDownItemFontFamily();
        }
        /// <summary>
        /// Dereferences CollectionView without a check, so callers must ensure the view exists;
        /// EnsureCollectionView calls it last, after creation.
        /// </summary>
        internal virtual void UpdateCollectionViewAppearance() {
            CollectionView.BackgroundColor = ActualAppearance.DropDownBackgroundColor;
            DropDownAppearanceContext?.Apply();
        }
    }
}
