/*
 * Registers one data template per filter model kind in this resource dictionary, under keys from
 * FilterModelTemplateResourceHelper. The constructor loads the XAML first, then adds the
 * templates. Most templates load content through the dictionary's own methods. The numeric range
 * and checked list templates load it through small loader objects that hold this dictionary as
 * their scope.
 */
using DevExpress.Data.Filtering;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime.CompilerServices;

namespace DevExpress.Maui.Editors.Internal {
    public partial class FilteringUIResourceDictionary : Microsoft.Maui.Controls.ResourceDictionary {
        public FilteringUIResourceDictionary() {
            // Runs before the assignments below, so the XAML resources exist first and the indexer
            // can overwrite any entry with the same key.
            InitializeComponent();
            this[FilterModelTemplateResourceHelper.FilterCheckItemModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadCheckItemTemplate);
            this[FilterModelTemplateResourceHelper.FilterSwitchModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadSwitchTemplate);
            // The DataTemplate calls this object's LoadDataTemplate each time it creates content,
            // and the object carries this dictionary in parentValues.
            this[FilterModelTemplateResourceHelper.FilterNumericRangeModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(new FilterNumericRangeTemplate { parentValues = new object[] { this } }.LoadDataTemplate);
            this[FilterModelTemplateResourceHelper.FilterDateRangeModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadDateRangeTemplate);
            this[FilterModelTemplateResourceHelper.FilterCheckedListModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(new FilterCheckedListTemplate { root = this, parentValues = new object[] { this } }.LoadDataTemplate);
            this[FilterModelTemplateResourceHelper.FilterCheckedChipGroupModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadFilterChipGroupTemplate);
            this[FilterModelTemplateResourceHelper.FilterRadioListModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadFilterListTemplate);
            this[FilterModelTemplateResourceHelper.FilterChipGroupModelTemplate] = new Microsoft.Maui.Controls.DataTemplate(LoadDataTemplate);
            // Stores a template that is already built, not a loader delegate.
            this[FilterModelTemplateResourceHelper.PredefinedFiltersModelTemplate] = CreateFilterValuesChipGroupTemplate();
        }
        // The template loaders keep their scope: the dictionary and the views above the template.
        private sealed partial class FilterNumericRangeTemplate { internal object[] parentValues; }
        private sealed partial class FilterCheckedListTemplate { internal object[] parentValues; internal object root; }
        /// <summary>
        /// root must hold a FilteringUIResourceDictionary, or the cast in LoadDataTemplate throws.
        /// That method builds a value template from parentValues and returns its content.
        /// </summary>
        private sealed class FilterCheckedListItemTemplate {
            internal object[] parentValues;
            internal object root;
            internal object LoadDataTemplate() => ((FilteringUIResourceDictionary)root).CreateFilterValueTemplate(parentValues).CreateContent();
        }
    }
}
