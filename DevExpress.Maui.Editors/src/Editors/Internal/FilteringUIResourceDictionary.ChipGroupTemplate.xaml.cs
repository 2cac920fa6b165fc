/*
 * Builds in code the data template for a chip-group filter item. It is a choice chip group whose
 * behavior and appearance bind to members under Item and Item.ActualAppearance of the binding
 * context. Its chips come from FilterValues, and its selection binds to SelectedFilterValue. A
 * static helper holds template key names and looks them up in one shared resource dictionary.
 * Another helper fills a context property from an element's binding context.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : ResourceDictionary {
        /// <summary>
        /// Every binding path is relative to the binding context the template receives.
        /// DisplayMember is set as a fixed value rather than bound, so chip text always comes from
        /// each value's ExtendedDisplayText. The chip group itself is not returned: it is wrapped
        /// in a Grid, and the Grid is the result.
        /// </summary>
        object LoadDataTemplate() {
            var template = new ChoiceChipGroup() {
                Margin = new Microsoft.Maui.Thickness(0),
                Padding = new Microsoft.Maui.Thickness(0)
            };
            template.SetBinding(ChoiceChipGroup.AllowDeselectProperty, new Binding("Item.AllowDeselect"));
            template.SetBinding(ChipGroup.IsMultilineProperty, new Binding("Item.IsMultiline"));
            template.SetBinding(ChipGroup.ChipTextColorProperty, new Binding("Item.ActualAppearance.ChipTextColor"));
            template.SetBinding(ChipGroup.ChipBackgroundColorProperty, new Binding("Item.ActualAppearance.ChipBackgroundColor"));
            template.SetBinding(ChipGroup.ChipBorderColorProperty, new Binding("Item.ActualAppearance.ChipBorderColor"));
            template.SetBinding(SelectableChipGroup.ChipSelectedTextColorProperty, new Binding("Item.ActualAppearance.ChipSelectedTextColor"));
            template.SetBinding(SelectableChipGroup.ChipSelectedBackgroundColorProperty, new Binding("Item.ActualAppearance.ChipSelectedBackgroundColor"));
            template.SetBinding(SelectableChipGroup.ChipSelectedBorderColorProperty, new Binding("Item.ActualAppearance.ChipSelectedBorderColor"));
            template.SetBinding(ChipGroup.ChipCornerRadiusProperty, new Binding("Item.ActualAppearance.ChipCornerRadius"));
            template.SetBinding(ChipGroup.ChipFontSizeProperty, new Binding("Item.ActualAppearance.ChipFontSize"));
            template.SetBinding(ChipGroup.BoxModeProperty, new Binding("Item.ActualAppearance.BoxMode"));
            template.SetBinding(ChipGroup.ItemsSourceProperty, new Binding("FilterValues"));
            template.SetBinding(ChoiceChipGroup.SelectedItemProperty, new Binding("SelectedFilterValue"));
            template.SetValue(ChipGroup.DisplayMemberProperty, "ExtendedDisplayText");
            return new Grid() { 
                Children = { template }
            };
        }
    }

    static class FilterModelTemplateResourceHelper {
        /// <summary>
        /// Created once, when the helper type is first used, and shared by every template lookup.
        /// </summary>
        static readonly FilteringUIResourceDictionary   Resources = new FilteringUIResourceDictionary();
        /// <summary>
        /// Each key's value is its own identifier, produced by nameof.
        /// </summary>
        public const string FilterCheckItemModelTemplate        = nameof(FilterCheckItemModelTemplate);
        public const string FilterSwitchModelTemplate           = nameof(FilterSwitchModelTemplate);
        public const string FilterNumericRangeModelTemplate     = nameof(FilterNumericRangeModelTemplate);
        public const string FilterDateRangeModelTemplate        = nameof(FilterDateRangeModelTemplate);
        public const string FilterCheckedListModelTemplate      = nameof(FilterCheckedListModelTemplate);
        public const string FilterCheckedChipGroupModelTemplate = nameof(FilterCheckedChipGroupModelTemplate);
        public const string FilterRadioListModelTemplate        = nameof(FilterRadioListModelTemplate);
        public const string FilterChipGroupModelTemplate        = nameof(FilterChipGroupModelTemplate);
        public const string PredefinedFiltersModelTemplate      = nameof(PredefinedFiltersModelTemplate);
        /// <summary>
        /// The lookup result is cast directly. A resource under the key that is not a DataTemplate
        /// throws InvalidCastException.
        /// </summary>
        public static DataTemplate GetTemplate(string key) {
            return (DataTemplate)Resources[key];
        }
    }

    static class FilterItemContextHelper {
        internal static void UpdateContextByParentBindingContext(Element o, BindableProperty p) {
            // A null binding context clears the property, and a FilteringUIContext is stored as it
            // is. A FilteringUIFormViewModel supplies its FilteringContext. Any other binding
            // context leaves the property unchanged.
            if(o.BindingContext == null)
                o.SetValue(p, null);
            else if(o.BindingContext is FilteringUIContext c)
                o.SetValue(p, c);
            else if(o.BindingContext is DevExpress.Maui.Core.FilteringUIFormViewModel vm)
                o.SetValue(p, vm.FilteringContext);
        }
    }
}
