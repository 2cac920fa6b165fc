/*
 * Hosts a filter list element inside a form picker item. Each public property here is mirrored
 * onto an inner FilterListItemBase that the derived constructor supplies, and the element's filter
 * model and resulting criteria come back as read-only properties. Values flow out through the
 * property-changed callbacks, which copy each new value to the element. Values flow back when the
 * element raises PropertyChanged for FilterModel, which updates FilterModel here, and
 * FilterChanged, which updates FilterExpression and re-raises the event. When the picker opens,
 * CreateContentLayout styles the element for the current show mode and returns it, while two
 * connectors built in CreateConnectors supply the inline label and the derived content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Data.Filtering;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using static DevExpress.Maui.Editors.Internal.PickerContainerTracker;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Derived types supply both the filter element, through the constructor, and the content
    /// connector, through CreateContentConnector.
    /// </summary>
    [ContentProperty("Items")]
    public abstract class FilterListPickerItemBase : FormPickerItemBase, IPickerContainerTrackerOwner {
        /// <summary>
        /// Backing field for the lazily created event args that every FilterChanged raise reuses.
        /// </summary>
        FilterChangedEventArgs filterChangedEventArgs;
        static readonly BPRegistrar<FilterListPickerItemBase> builder = new BPRegistrar<FilterListPickerItemBase>();
        /// <summary>
        /// Each public property's change callback copies the new value to FilterElement. FieldName
        /// also serves as the picker title when PickerTitle is null.
        /// </summary>
        public static readonly BindableProperty FieldNameProperty = builder.Create<string>(nameof(FieldName), defaultValue: null, propertyChanedDelegate: (x, ov, nv) => x.OnFieldNameChanged());
        public static readonly BindableProperty ContextProperty = builder.Create<FilteringUIContext>(nameof(Context), propertyChanedDelegate: (x, ov, nv) => x.OnContextChanged());
        public static readonly BindableProperty PickerFilterModelTemplateProperty = builder.Create<DataTemplate>(nameof(PickerFilterModelTemplate), propertyChanedDelegate: (x, ov, nv) => x.OnPickerFilterModelTemplateChanged());
        public static readonly BindableProperty FilterValuesSortModeProperty = builder.Create<FilterValuesSortMode>(nameof(FilterValuesSortMode), propertyChanedDelegate: (x, ov, nv) => x.OnFilterValuesSortModeChanged());
        /// <summary>
        /// Change callbacks do not run for a default value, so the constructor pushes these two
        /// true defaults to the element explicitly.
        /// </summary>
        public static readonly BindableProperty ShowValueCountsProperty = builder.Create(nameof(ShowValueCounts), defaultValue: true, propertyChanedDelegate: (x, ov, nv) => x.OnShowValueCountsChanged());
        public static readonly BindableProperty ShowSearchPanelProperty = builder.Create(nameof(ShowSearchPanel), defaultValue: true, propertyChanedDelegate: (x, ov, nv) => x.OnShowSearchPanelChanged());
        public static readonly BindableProperty PickerItemContentTemplateProperty = builder.Create<DataTemplate>(nameof(PickerItemContentTemplate), propertyChanedDelegate: (x, ov, nv) => x.OnPickerItemContentTemplateChanged());
        public static readonly BindableProperty ShowValuesOutOfFilterProperty = builder.Create(nameof(ShowValuesOutOfFilter), defaultValue: false, propertyChanedDelegate: (x, ov, nv) => x.OnShowValuesOutOfFilterChanged());
        public static readonly BindableProperty ValueMemberProperty = builder.Create<string>(nameof(ValueMember), defaultValue: null, propertyChanedDelegate: (x, ov, nv) => x.OnValueMemberChanged());
        public static readonly BindableProperty DisplayMemberProperty = builder.Create<string>(nameof(DisplayMember), defaultValue: null, propertyChanedDelegate: (x, ov, nv) => x.OnDisplayMemberChanged());
        internal static readonly BindableProperty FilterModeProperty = builder.Create<DataFilterMode>(nameof(FilterMode), propertyChanedDelegate: (x, ov, nv) => x.OnFilterModeChanged());
        public static readonly BindableProperty ItemsSourceProperty = builder.Create<object>(nameof(ItemsSource), defaultValue: null, propertyChanedDelegate: (x, ov, nv) => x.OnItemsSourceChanged());
        /// <summary>
        /// FilterModel can only be written through this key, and only
        /// OnFilterElementPropertyChanged does so. Its change callback moves the tap command from
        /// the old model to the new one.
        /// </summary>
        internal static readonly BindablePropertyKey FilterModelPropertyKey = builder.CreateReadOnly<FilterListModelBase>(nameof(FilterModel), defaultValue: null, propertyChanedDelegate: (x, ov, nv) => x.OnFilterModelChanged(ov, nv));
        public static readonly BindableProperty FilterModelProperty = FilterModelPropertyKey.BindableProperty;
        /// <summary>
        /// Has no change callback; OnFilterChanged refreshes it every time the element reports a
        /// filter change.
        /// </summary>
        internal static readonly BindablePropertyKey FilterExpressionPropertyKey = builder.CreateReadOnly<CriteriaOperator>(nameof(FilterExpression), defaultValue: null);
        public static readonly BindableProperty FilterExpressionProperty = FilterExpressionPropertyKey.BindableProperty;
        /// <summary>
        /// Called once from CreateConnectors, after the inline connector exists, and the result is
        /// added as the second connector.
        /// </summary>
        internal abstract IFormItemConnector CreateContentConnector();
        public string FieldName {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }
        public FilteringUIContext Context {
            get { return (FilteringUIContext)GetValue(ContextProperty); }
            set { SetValue(ContextProperty, value); }
        }
        public DataTemplate PickerFilterModelTemplate {
            get { return (DataTemplate)GetValue(PickerFilterModelTemplateProperty); }
            set { SetValue(PickerFilterModelTemplateProperty, value); }
        }
        public FilterValuesSortMode FilterValuesSortMode {
            get { return (FilterValuesSortMode)GetValue(FilterValuesSortModeProperty); }
            set { SetValue(FilterValuesSortModeProperty, value); }
        }
        public bool ShowValueCounts {
            get { return (bool)GetValue(ShowValueCountsProperty); }
            set { SetValue(ShowValueCountsProperty, value); }
        }
        public bool ShowSearchPanel {
            get { return (bool)GetValue(ShowSearchPanelProperty); }
            set { SetValue(ShowSearchPanelProperty, value); }
        }
        public DataTemplate PickerItemContentTemplate {
            get { return (DataTemplate)GetValue(PickerItemContentTemplateProperty); }
            set { SetValue(PickerItemContentTemplateProperty, value); }
        }
        public bool ShowValuesOutOfFilter {
            get { return (bool)GetValue(ShowValuesOutOfFilterProperty); }
            set { SetValue(ShowValuesOutOfFilterProperty, value); }
        }
        public string ValueMember {
            get { return (string)GetValue(ValueMemberProperty); }
            set { SetValue(ValueMemberProperty, value); }
        }
        public string DisplayMember {
            get { return (string)GetValue(DisplayMemberProperty); }
            set { SetValue(DisplayMemberProperty, value); }
        }
        internal DataFilterMode FilterMode {
            get { return (DataFilterMode)GetValue(FilterModeProperty); }
            set { SetValue(FilterModeProperty, value); }
        }
        public object ItemsSource {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public FilterListModelBase FilterModel {
            get { return (FilterListModelBase)GetValue(FilterModelProperty); }
            private set { SetValue(FilterModelPropertyKey, value); }
        }
        public CriteriaOperator FilterExpression {
            get { return (CriteriaOperator)GetValue(FilterExpressionProperty); }
            private set { SetValue(FilterExpressionPropertyKey, value); }
        }
        public event EventHandler<FilterChangedEventArgs> FilterChanged;
        /// <summary>
        /// The element is dereferenced at once, so it must not be null. It is kept for the item's
        /// lifetime because the property is get-only.
        /// </summary>
        protected FilterListPickerItemBase(FilterListItemBase element) {
            FilterElement = element;
            // Pushes the true defaults of ShowValueCounts and ShowSearchPanel to the element,
            // since their callbacks will not fire until a value actually changes.
            OnShowValueCountsChanged();
            OnShowSearchPanelChanged();
            this.FilterElement.PropertyChanged += OnFilterElementPropertyChanged;
            this.FilterElement.FilterChanged += OnFilterChanged;
        }
        internal FilterListItemBase FilterElement { get; }
        internal FilterListItemInlineContentTemplatedConnector InlineContentConnector { get; private set; }
        internal IFormItemConnector ContentConnector { get; private set; }
        public new FormListPickerItemBaseActualAppearance ActualAppearance => (FormListPickerItemBaseActualAppearance)base.ActualAppearance;
        /// <summary>
        /// Does nothing while the element has not yet produced a filter model.
        /// </summary>
        public void ResetFilter() {
            this.FilterModel?.ResetFilter();
        }
        /// <summary>
        /// Derived from FilterModel, so it cannot notify on its own. The code raises
        /// PropertyChanged for it by hand whenever the model or the model template changes, so
        /// bindings read it again.
        /// </summary>
        public ICommand ResetFilterCommand => this.FilterModel?.ResetFilterCommand;
        FilterChangedEventArgs FilterChangedEventArgs => filterChangedEventArgs ?? (filterChangedEventArgs = new FilterChangedEventArgs());
        /// <summary>
        /// Relies on InlineContentConnector already existing, because CreateConnectors must have
        /// run before any model arrives. The inline content is the model itself. Clearing the old
        /// model's TapCommand stops its taps from reaching this item. The new model's taps go to
        /// OnListTap, which does nothing here and is meant for derived types.
        /// </summary>
        internal virtual void OnFilterModelChanged(FilterModelBase oldValue, FilterModelBase newValue) {
            this.InlineContentConnector.Content = this.FilterModel;
            if (oldValue is FilterListModelBase oldListValue) {
                oldListValue.TapCommand = null;
            }
            if (newValue is FilterListModelBase newListValue) {
                newListValue.TapCommand = new Command(OnListTap);
            }
        }
        protected override void OnBindingContextChanged() {
            base.OnBindingContextChanged();
            // The helper works from the parent's binding context to set ContextProperty. Through
            // OnContextChanged, the value then reaches the element.
            FilterItemContextHelper.UpdateContextByParentBindingContext(this, ContextProperty);
        }

        string IPickerContainerTrackerOwner.PickerTitle => PickerTitle ?? FieldName;
        INavigation IPickerContainerTrackerOwner.Navigation => Navigation;

        /// <summary>
        /// isSet tells the caller whether PickerTitleView was set explicitly, so an explicit null
        /// can be told apart from an unset default.
        /// </summary>
        View IPickerContainerTrackerOwner.GetPickerTitleView(out bool isSet) {
            isSet = IsSet(PickerTitleViewProperty);
            return PickerTitleView;
        }

        protected override View CreateContentLayout() {
            // Clearing the search string means each opening starts without leftover search text.
            if (FilterModel != null)
                FilterModel.SearchString = string.Empty;
            // Appearance is copied from ActualAppearance on every opening, so changes made while
            // the picker was closed are picked up.
            FilterElement.ItemTextColor = ActualAppearance.PickerItemTextColor;
            FilterElement.SelectedItemBackgroundColor = ActualAppearance.PickerSelectedItemBackgroundColor;
            FilterElement.SelectedItemTextColor = ActualAppearance.PickerSelectedItemTextColor;
            FilterElement.ItemFontSize = ActualAppearance.PickerItemFontSize;
            FilterElement.ItemContentPadding = ActualAppearance.PickerItemPadding;
            FilterElement.ItemFontAttributes = ActualAppearance.PickerItemFontAttributes;
            FilterElement.ItemFontFamily = ActualAppearance.PickerItemFontFamily;

            // The same element instance serves every show mode, so each listed case sets or clears
            // all five of Margin, EditorPadding and the three border colors. This keeps values
            // from an earlier mode from leaking in. For example, after a Dialog opening the -16
            // top margin stays until Dropdown or BottomSheet clears it. A mode not listed here
            // leaves all five as they were.
            switch (PickerShowMode) {
                case PickerShowMode.Dropdown:
                    FilterElement.ClearValue(FilterListItemBase.ItemBorderColorProperty);
                    FilterElement.ClearValue(FilterListItemBase.EditorBorderColorProperty);
                    FilterElement.ClearValue(FilterListItemBase.EditorFocusedBorderColorProperty);
                    FilterElement.ClearValue(FilterListItemBase.EditorPaddingProperty);
                    FilterElement.ClearValue(MarginProperty);
                    break;
                case PickerShowMode.BottomSheet:
                    FilterElement.EditorPadding = new Thickness(16, 12);
                    FilterElement.ClearValue(FilterListItemBase.ItemBorderColorProperty);
                    FilterElement.ClearValue(FilterListItemBase.EditorBorderColorProperty);
                    FilterElement.ClearValue(FilterListItemBase.EditorFocusedBorderColorProperty);
                    FilterElement.ClearValue(MarginProperty);
                    break;
                case PickerShowMode.Dialog:
                    // In Dialog mode a negative top margin and negative top editor padding pull
                    // the list upward, and the borders become transparent.
                    FilterElement.Margin = new Thickness(0, -16, 0, 0);
                    FilterElement.EditorPadding = new Thickness(8, -8, 8, 0);
                    FilterElement.ItemBorderColor = Colors.Transparent;
                    FilterElement.EditorBorderColor = Colors.Transparent;
                    FilterElement.EditorFocusedBorderColor = Colors.Transparent;
                    break;
            }
            // The element binds to the filter model, which may still be null at this point.
            FilterElement.BindingContext = FilterModel;
            return FilterElement;
        }
        /// <summary>
        /// Dropdown gets no buttons. Dialog and BottomSheet get one OK button that runs
        /// Commands.Close, centered only in Dialog.
        /// </summary>
        internal override IList<ButtonInfo> GetButtonInfos() {
            if (PickerShowMode == PickerShowMode.Dropdown)
                return Array.Empty<ButtonInfo>();
            ButtonInfoBoxMode boxMode = PickerShowMode == PickerShowMode.Dialog
                ? ButtonInfoBoxMode.Center
                : ButtonInfoBoxMode.Default;
            return new ButtonInfo[] { new(EditorLocalizer.GetString(EditorStringId.FormPickerItem_OkButtonText), Commands.Close, boxMode) };
        }
        internal override void OnContainerClose() {
            base.OnContainerClose();
            // Detaches the element's platform handler after the container closes. The
            // null-conditionals make this a no-op when no handler was attached.
            FilterElement?.Handler?.DisconnectHandler();
        }
        internal virtual void OnListTap() { }
        /// <summary>
        /// For this item, clearing the selection means resetting the whole filter.
        /// </summary>
        protected override void ClearSelection() {
            ResetFilter();
        }
        /// <summary>
        /// Connectors are appended after the base ones, inline first, then the derived content
        /// connector.
        /// </summary>
        protected override void CreateConnectors(IList<IFormItemConnector> connectors) {
            base.CreateConnectors(connectors);
            InlineContentConnector = new FilterListItemInlineContentTemplatedConnector(this);
            ContentConnector = CreateContentConnector();
            connectors.Add(InlineContentConnector);
            connectors.Add(ContentConnector);
        }
        void OnContextChanged() {
            FilterElement.Context = Context;
        }
        void OnFilterValuesSortModeChanged() {
            FilterElement.FilterValuesSortMode = FilterValuesSortMode;
        }
        void OnShowValueCountsChanged() {
            FilterElement.ShowValueCounts = ShowValueCounts;
        }
        void OnShowSearchPanelChanged() {
            FilterElement.ShowSearchPanel = ShowSearchPanel;
        }
        void OnFieldNameChanged() {
            FilterElement.FieldName = FieldName;
        }
        /// <summary>
        /// PropertyChanged for ResetFilterCommand is raised before the new template reaches the
        /// element.
        /// </summary>
        void OnPickerFilterModelTemplateChanged() {
            OnPropertyChanged(nameof(ResetFilterCommand));
            FilterElement.FilterModelTemplate = PickerFilterModelTemplate;
        }
        void OnShowValuesOutOfFilterChanged() {
            FilterElement.ShowValuesOutOfFilter = ShowValuesOutOfFilter;
        }
        void OnDisplayMemberChanged() {
            FilterElement.DisplayMember = DisplayMember;
        }
        void OnValueMemberChanged() {
            FilterElement.ValueMember = ValueMember;
        }
        void OnFilterModeChanged() {
            FilterElement.FilterMode = FilterMode;
        }
        void OnItemsSourceChanged() {
            FilterElement.ItemsSource = ItemsSource;
        }
        void OnPickerItemContentTemplateChanged() {
            FilterElement.ItemContentTemplate = PickerItemContentTemplate;
        }
        /// <summary>
        /// Only a FilterModel change is taken over; the name matches because both classes use
        /// FilterModel. The clear button is refreshed because its state depends on the model that
        /// was just replaced.
        /// </summary>
        void OnFilterElementPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == nameof(FilterModel)) {
                FilterModel = FilterElement.FilterModel;
                OnPropertyChanged(nameof(ResetFilterCommand));
                UpdateItemClearButton();
            }
        }
        /// <summary>
        /// Forwards the inner element's filter change as this item's FilterChanged event. It always
        /// refreshes FilterExpression, and with no subscribers it returns before raising the event.
        /// </summary>
        void OnFilterChanged(object sender, FilterChangedEventArgs e) {
            // Reads the criteria from this item's FilterModel rather than from the incoming event
            // args, which are not used.
            FilterExpression = FilterModel?.Filter;
            if (FilterChanged == null)
                return;
            // The shared args are filled, raised and then cleared, so they hold no criteria
            // between raises.
            this.FilterChangedEventArgs.Set(this.FilterModel?.Filter);
            FilterChanged(this, this.FilterChangedEventArgs);
            this.FilterChangedEventArgs.Clear();
        }
    }
    /// <summary>
    /// Inline content is a Label that is placed into ButtonsPanel.Content through the setControl
    /// delegate.
    /// </summary>
    class FilterListItemInlineContentTemplatedConnector : FilterListItemBaseContentTemplatedConnector<Label> {
        /// <summary>
        /// Maps only ActualAppearance. Whenever that mapping runs, the label is hidden.
        /// </summary>
        static readonly Dictionary<string, Action<Label, FilterListPickerItemBase>> ContentConnectorMappers = new() {
            {nameof(FilterListPickerItemBase.ActualAppearance), DefaultLabelAppearanceMappingHandler}
        };
        public FilterListItemInlineContentTemplatedConnector(FilterListPickerItemBase owner) : base(owner,
            (b, x) => b.ButtonsPanel.Content = x, ContentConnectorMappers, FormPickerItemBase.InlineContentTemplateProperty, null) { }
        /// <summary>
        /// Sets IsVisible to false regardless of the appearance values.
        /// </summary>
        internal static void DefaultLabelAppearanceMappingHandler(Label label, FilterListPickerItemBase x) {
            label.IsVisible = false;
        }
    }
    /// <summary>
    /// Fixes the owner type to FilterListPickerItemBase and passes null for the two base parameters
    /// that this hierarchy does not use.
    /// </summary>
    abstract class FilterListItemBaseContentTemplatedConnector<TControl> :
        FormItemBaseContentTemplatedConnector<TControl, FilterListPickerItemBase> where TControl : View, new() {
        internal FilterListItemBaseContentTemplatedConnector(FilterListPickerItemBase owner, Action<FilterListPickerItemBase, View> setControl, Dictionary<string, Action<TControl, FilterListPickerItemBase>> mapper,
            BindableProperty templateProperty, Action<TControl> initDefaultControl = null) : base(owner, setControl, mapper, templateProperty, null, null, initDefaultControl) { }
        /// <summary>
        /// Does nothing until the default control exists. Afterwards, the control's binding context
        /// follows Content, which for the inline connector is the filter model assigned in
        /// OnFilterModelChanged.
        /// </summary>
        protected override void UpdateDefaultControlBindingContextChanged() {
            if (DefaultControl == null)
                return;
            DefaultControl.BindingContext = Content;
        }
    }
}
