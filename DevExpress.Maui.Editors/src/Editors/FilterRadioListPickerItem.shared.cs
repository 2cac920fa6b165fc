/*
 * Picker form item that shows a single-choice filter list through a FilterRadioListItem element,
 * whose radio-button display follows ShowRadioButtons. A tap on the list closes the picker. The
 * content connector puts a Label into the item's layout, binds its text to
 * SelectedFilterValue.DisplayText, and styles it from ActualAppearance. The clear button is fixed
 * to hidden. Reset availability is handled by the FilterRadioListPickerViewModel created here.
 */
using System;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using IPickerContentViewModel = DevExpress.Maui.Core.Internal.IPickerContentViewModel;

namespace DevExpress.Maui.Editors {
    public class FilterRadioListPickerItem : FilterListPickerItemBase {
        public bool ShowRadioButtons {
            get { return (bool)GetValue(ShowRadioButtonsProperty); }
            set { SetValue(ShowRadioButtonsProperty, value); }
        }
        /// <summary>
        /// Pushes the default value to the element once, because a bindable property's change
        /// callback does not run for its default value.
        /// </summary>
        public FilterRadioListPickerItem() : base(new FilterRadioListItem()) {
            OnShowRadioButtonsChanged();
        }

        public DevExpress.Maui.Core.FilterListModel FilterModel {
            get { return (DevExpress.Maui.Core.FilterListModel)base.FilterModel; }
        }
        public new FilterRadioListPickerItemActualAppearance ActualAppearance {
            get { return (FilterRadioListPickerItemActualAppearance)base.ActualAppearance; }
        }
        internal new FilterRadioListItem FilterElement {
            get { return (FilterRadioListItem)base.FilterElement; }
        }
        internal new FilterListItemContentTemplatedConnector ContentConnector {
            get { return (FilterListItemContentTemplatedConnector)base.ContentConnector; }
        }

        /// <summary>
        /// Always reports Never, and the setter discards any value, so the clear button cannot be
        /// turned on.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.ComponentModel.Browsable(false)]
        public override VisibilityState ClearButtonVisibility {
            get { return VisibilityState.Never; }
            set { }
        }
        internal override IFormItemConnector CreateContentConnector() {
            return new FilterListItemContentTemplatedConnector(this);
        }
        /// <summary>
        /// After the base handling, the connector's Content is set to the current model each time
        /// the model changes.
        /// </summary>
        internal override void OnFilterModelChanged(Core.FilterModelBase oldValue, Core.FilterModelBase newValue) {
            base.OnFilterModelChanged(oldValue, newValue);
            ContentConnector.Content = FilterModel;
        }
        /// <summary>
        /// Single choice, so the picker closes right after the base tap handling.
        /// </summary>
        internal override void OnListTap() {
            base.OnListTap();
            Commands.Close.Execute(null);
        }
        /// <summary>
        /// The view model offers reset only while a value is selected.
        /// </summary>
        internal override IPickerContentViewModel CreateViewModel() {
            return new FilterRadioListPickerViewModel(this);
        }
        protected override FormItemBaseActualAppearance CreateActualAppearance() {
            return new FilterRadioListPickerItemActualAppearance(this);
        }

        /// <summary>
        /// Copies the property onto the element; called from the constructor and from the change
        /// callback.
        /// </summary>
        void OnShowRadioButtonsChanged() {
            FilterElement.ShowRadioButtons = ShowRadioButtons;
        }

        static readonly BPRegistrar<FilterRadioListPickerItem> builder = new BPRegistrar<FilterRadioListPickerItem>();
        /// <summary>
        /// Defaults to true, and every change is forwarded to the element.
        /// </summary>
        public static readonly Microsoft.Maui.Controls.BindableProperty ShowRadioButtonsProperty = builder.Create<bool>(nameof(ShowRadioButtons), true,
            (x, ov, nv) => { x.OnShowRadioButtonsChanged(); }, bindingMode: Microsoft.Maui.Controls.BindingMode.TwoWay);
        internal static void Init() { }
    }
    /// <summary>
    /// Content connector that displays the picked value in a Label.
    /// </summary>
    class FilterListItemContentTemplatedConnector : FilterListItemBaseContentTemplatedConnector<Microsoft.Maui.Controls.Label> {

        /// <summary>
        /// Copies text color, font size, attributes, family and margin from the item's actual
        /// appearance onto the label.
        /// </summary>
        internal static void DefaultLabelAppearanceMappingHandler(Microsoft.Maui.Controls.Label label, FilterListPickerItemBase x) {
            label.TextColor = x.ActualAppearance.TextColor;
            label.FontSize = x.ActualAppearance.TextFontSize;
            label.FontAttributes = x.ActualAppearance.TextFontAttributes;
            label.FontFamily = x.ActualAppearance.TextFontFamily;
            label.Margin = x.ActualAppearance.TextMargin;
        }

        /// <summary>
        /// Static map shared by all instances, keyed by the ActualAppearance property name and
        /// pointing to the label styling handler.
        /// </summary>
        static readonly System.Collections.Generic.Dictionary<string, Action<Microsoft.Maui.Controls.Label, FilterListPickerItemBase>> ContentConnectorMappers =
                new System.Collections.Generic.Dictionary<string, Action<Microsoft.Maui.Controls.Label, FilterListPickerItemBase>> {
                    { nameof(FilterListPickerItemBase.ActualAppearance), DefaultLabelAppearanceMappingHandler }
                };

        /// <summary>
        /// Passes to the base connector how to place the view (as FormItemLayout.Content), the
        /// appearance mappers, the picker's ContentTemplateProperty, and an initializer that binds
        /// the label's Text.
        /// </summary>
        public FilterListItemContentTemplatedConnector(FilterRadioListPickerItem owner) : base(owner,
                    (owner, view) => { owner.FormItemLayout.Content = view; },
                    ContentConnectorMappers,
                    FormPickerItemBase.ContentTemplateProperty,
                    x => x.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Microsoft.Maui.Controls.Binding("SelectedFilterValue.DisplayText"))) { }
    }
}
