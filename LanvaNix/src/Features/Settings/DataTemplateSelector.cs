/*
 * Chooses cell templates for settings lists and renders a bound collection as a stack of views.
 * The two selectors are plain type checks: SettingOuterTemplateSelector separates sign-out entries
 * from other entries, and SettingItemDataTemplateSelector separates toggles from title cells.
 * BindableStackView rebuilds all of its children each time a new ItemsSource is assigned. For each
 * item it asks ItemTemplateSelector for a template, creates the view and binds it to that item.
 */
using LanvaNix.Graphics;
using LanvaNix.Resources.Styles;
using LanvaNix.Services;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Settings
{
    public class SettingOuterTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ItemsTemplate { get; set; }

        public DataTemplate SignOutCellTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is SignOutSettingItem)
            {
                return SignOutCellTemplate;
            }

            // Any other item, including null, falls through to this template.
            return ItemsTemplate;
        }
    }
    public class SettingItemDataTemplateSelector: DataTemplateSelector
    {
        public DataTemplate TitleCellTemplate { get; set; }

        public DataTemplate ToggleCellTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is ToggleSettingItem)
            {
                return ToggleCellTemplate;
            }

            // Anything that is not a ToggleSettingItem, including null, gets the title cell.
            return TitleCellTemplate;
        }
    }
    #region Bindable Stack View

    public class BindableStackView : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(System.Collections.IEnumerable), typeof(BindableStackView), propertyChanged: OnItemsSourceChanged);

        public System.Collections.IEnumerable ItemsSource
        {
            get { return (System.Collections.IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly BindableProperty ItemTemplateSelectorProperty =
            BindableProperty.Create(nameof(ItemTemplateSelector), typeof(DataTemplateSelector), typeof(BindableStackView));

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var stackLayout = (BindableStackView)bindable;
            // Views are rebuilt only when ItemsSource itself is replaced, because nothing here
            // listens for changes inside the collection. The old children are dropped first so
            // views are not duplicated.
            stackLayout.Children.Clear();

            var itemsSource = (System.Collections.IEnumerable)newValue;
            if (itemsSource != null)
            {
                foreach (var item in itemsSource)
                {
                    // ItemTemplateSelector is read once per item, so it must already be set before
                    // a non-empty ItemsSource is assigned.
                    var elementTemplate = stackLayout.ItemTemplateSelector.SelectTemplate(item, stackLayout);
                    var view = (View)elementTemplate.CreateContent();
                    // Each view's bindings resolve against its own item, not against the page's
                    // context.
                    view.BindingContext = item;
                    stackLayout.Children.Add(view);
                }
            }
        }
    }
    #endregion
}
