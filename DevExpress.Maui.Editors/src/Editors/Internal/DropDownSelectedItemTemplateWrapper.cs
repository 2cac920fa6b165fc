/*
 * Wraps a user item template so that each created view sits in a Grid whose background is bound to
 * the appearance context's selected-item color. A plain template becomes a single wrapping
 * DataTemplate. A selector becomes this selector, which asks the inner selector for a template and
 * caches one wrapping template per inner template it returns.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
    class DropDownSelectedItemTemplateWrapper : DataTemplateSelector {
        public static DataTemplate Create(DataTemplate dataTemplate, DropDownItemsAppearanceContext appearanceContext) {
            var selector = dataTemplate as DataTemplateSelector;
            if(selector != null) {
                return new DropDownSelectedItemTemplateWrapper(selector, appearanceContext);
            } else {
                // The template's content must be a View. The cast throws for other content, such
                // as a cell.
                return new DataTemplate(() => CreateWrapper((View)dataTemplate.CreateContent(), appearanceContext));
            }
        }
        static Grid CreateWrapper(View customView, DropDownItemsAppearanceContext appearanceContext) {
            var grid = new Grid();
            // Binds by property name to the context object, so the grid follows later color
            // changes only if the context raises property-change notifications.
            var binding = new Binding(nameof(appearanceContext.DropDownSelectedItemBackgroundColor), source: appearanceContext);
            grid.SetBinding(VisualElement.BackgroundColorProperty, binding);
            grid.Children.Add(customView);
            return grid;
        }
        public DropDownSelectedItemTemplateWrapper(DataTemplateSelector customTemplateSelector, DropDownItemsAppearanceContext appearanceContext) {
            this.CustomTemplateSelector = customTemplateSelector;
            this.AppearanceContext = appearanceContext;
        }
        DataTemplateSelector CustomTemplateSelector { get; }
        DropDownItemsAppearanceContext AppearanceContext { get; }
        /// <summary>
        /// Entries are added for each new inner template and never removed while this selector
        /// lives.
        /// </summary>
        readonly Dictionary<DataTemplate, DataTemplate> wrappedTemplates = new Dictionary<DataTemplate, DataTemplate>();
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) {
            // One wrapping template per inner template, so items sharing a template share the wrapper.
            var innerTemplate = CustomTemplateSelector.SelectTemplate(item, container);
            if(!wrappedTemplates.TryGetValue(innerTemplate, out var wrapped)) {
                wrapped = new DataTemplate(() => CreateWrapper(
                    (View)innerTemplate.CreateContent(),
                    AppearanceContext
                ));
                wrappedTemplates[innerTemplate] = wrapped;
            }
            return wrapped;
        }
    }
}
