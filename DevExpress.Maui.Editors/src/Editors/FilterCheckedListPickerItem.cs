/*
 * A picker-style filter item that shows the selected values of a checked-list filter as chips and
 * uses a FilterCheckedListItem as its filter element. The constructor hands a new element to the
 * base and copies ShowCheckBoxes into it; later changes flow through the property callback. When
 * the filter model is replaced, the item moves its CollectionChanged subscription from the old
 * model's SelectedFilterValues to the new model's. Each selection change then raises
 * OnSelectionChanged, and the new model becomes the chip connector's content. The label shows Text
 * when it is set and falls back to FieldName otherwise.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using VisualElement = Microsoft.Maui.Controls.VisualElement;
using Label = Microsoft.Maui.Controls.Label;

namespace DevExpress.Maui.Editors
{
    public class FilterCheckedListPickerItem : FilterListPickerItemBase
    {
        /// <summary>
        /// Starts from a copy of the base text mappers and adds entries for Text and FieldName, so
        /// changing either property reruns UpdateDefaultText. The initializer calls Add, which
        /// throws on a duplicate key, so neither name may already exist in TextConnectorMappers.
        /// </summary>
        protected static readonly Dictionary<string, System.Action<Label, FormItemBase>> PickerTextConnectorMappers =
            new Dictionary<string, System.Action<Label, FormItemBase>>(TextConnectorMappers)
            {
                {nameof(Text), UpdateDefaultText },
                {nameof(FieldName), UpdateDefaultText },
            };

        static readonly BPRegistrar<FilterCheckedListPickerItem> builder = new BPRegistrar<FilterCheckedListPickerItem>();

        public static readonly BindableProperty ShowCheckBoxesProperty
            = builder.Create<bool>("ShowCheckBoxes", true, (x, ov, nv) => x.OnShowCheckBoxesChanged());

        public static readonly BindableProperty ClearButtonVisibilityProperty
            = builder.Create<VisibilityState>(nameof(ClearButtonVisibility), VisibilityState.Default);

        internal static void Init() { }

        /// <summary>
        /// The ShowCheckBoxes callback fires only on changes, so this call pushes the default value
        /// true into the freshly created element.
        /// </summary>
        public FilterCheckedListPickerItem() : base(new FilterCheckedListItem()) => OnShowCheckBoxesChanged();

        new public FilterCheckedListModel FilterModel => (FilterCheckedListModel)base.FilterModel;

        public override VisibilityState ClearButtonVisibility { get => (VisibilityState)GetValue(ClearButtonVisibilityProperty); set => SetValue(ClearButtonVisibilityProperty, value); }

        public bool ShowCheckBoxes { get => (bool)GetValue(ShowCheckBoxesProperty); set => SetValue(ShowCheckBoxesProperty, value); }

        new public FilterCheckedListPickerItemActualAppearance ActualAppearance => (FilterCheckedListPickerItemActualAppearance)base.ActualAppearance;

        new internal FilterCheckedListItem FilterElement => (FilterCheckedListItem)base.FilterElement;

        new internal FilterCheckedListItemContentTemplatedConnector ContentConnector => (FilterCheckedListItemContentTemplatedConnector)base.ContentConnector;

        /// <summary>
        /// IsSet separates an explicitly assigned Text, even an empty one, from the default. For
        /// example, if Text was never set and FieldName is "Price", the result is "Price".
        /// </summary>
        internal string ActualText => this.IsSet(TextProperty) ? Text : FieldName;

        internal override IFormItemConnector CreateContentConnector() => new FilterCheckedListItemContentTemplatedConnector(this);

        /// <summary>
        /// With no model the null-conditional yields null, and null &gt; 0 is false, so a missing
        /// model counts as no selection.
        /// </summary>
        protected override bool HasSelection() => FilterModel?.SelectedFilterValues.Count > 0;

        internal override void OnFilterModelChanged(FilterModelBase oldValue, FilterModelBase newValue)
        {
            base.OnFilterModelChanged(oldValue, newValue);
            // Unsubscribing from the old model keeps its collection from still triggering
            // OnSelectionChanged after the model is replaced.
            if (oldValue is FilterCheckedListModel oldFilterModel)
                oldFilterModel.SelectedFilterValues.CollectionChanged -= OnSelectedFilterValuesCollectionChanged;
            if (FilterModel != null)
                FilterModel.SelectedFilterValues.CollectionChanged += OnSelectedFilterValuesCollectionChanged;
            // This runs even when the new model is null, so the connector content is replaced in
            // every case.
            ContentConnector.Content = FilterModel;
        }

        /// <summary>
        /// The connector's element is cast to Label before it is stored in the layout.
        /// </summary>
        protected override IFormItemConnector CreateTextConnector() => new TextFormItemBaseConnector(this, (owner, x) => owner.FormItemLayout.TextLabel = (Label)x, PickerTextConnectorMappers);

        internal override IPickerContentViewModel CreateViewModel() => new FilterCheckedListPickerViewModel(this);

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FilterCheckedListPickerItemActualAppearance(this);

        void OnSelectedFilterValuesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => OnSelectionChanged();

        void OnShowCheckBoxesChanged() => FilterElement.ShowCheckBoxes = ShowCheckBoxes;

        private static void UpdateDefaultText(Label label, FormItemBase x)
        {
            if (x is FilterCheckedListPickerItem item)
            {
                var textValue = item.ActualText;
                label.Text = textValue;
                // The label is hidden when both Text is unset and FieldName is empty, so no blank
                // label takes up space.
                label.IsVisible = !string.IsNullOrEmpty(textValue);
            }
        }
    }

    internal class FilterCheckedListItemContentTemplatedConnector : FilterListItemBaseContentTemplatedConnector<ChipGroup>
    {
        /// <summary>
        /// Assigns the chip group to the layout's Content slot and removes its padding and margin.
        /// ItemsSource is bound by path to SelectedFilterValues, so the chips list the selected
        /// values, each labeled with its DisplayText.
        /// </summary>
        public FilterCheckedListItemContentTemplatedConnector(FilterCheckedListPickerItem owner)
            : base(owner, (b, x) => b.FormItemLayout.Content = x, null, FormPickerItemBase.ContentTemplateProperty, x =>
            {
                x.Padding = new Thickness(0d);
                x.Margin = new Thickness(0d);
                x.SetBinding(ChipGroup.ItemsSourceProperty, nameof(FilterCheckedListModel.SelectedFilterValues));
                x.DisplayMember = nameof(FilterValueInfo.DisplayText);
            })
        {
        }
    }
}
