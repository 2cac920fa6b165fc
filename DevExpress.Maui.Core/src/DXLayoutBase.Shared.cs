/*
 * Base layout whose Children collection can be filled either directly or from ItemsSource. The
 * three item properties forward each new value to a DXItemsSourceConnector, which is created in
 * OnBeforeCtor and given the same Children collection, so bound items and direct children share
 * one list. Children returns VisualChildrenCore, and the IBindableLayout view exposes that
 * collection as a non-generic IList.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using System.Linq.Expressions;

namespace DevExpress.Maui.Core {
    [ContentProperty(nameof(Children))]
    public abstract class DXLayoutBase : DXViewBase, IBindableLayout {
        public static readonly BindableProperty ItemsSourceProperty;
        public static readonly BindableProperty ItemTemplateProperty;
        public static readonly BindableProperty ItemTemplateSelectorProperty;

        static DXLayoutBase() {
            var r = new BPRegistrar<DXLayoutBase>();
            // Each change callback passes only the new value to the connector and ignores the old
            // one.
            ItemsSourceProperty = r.Create<IEnumerable>(nameof(ItemsSource), null, (x, ov, nv) => x.ItemsSourceConnector.ItemsSource = nv);
            ItemTemplateProperty = r.Create<DataTemplate>(nameof(ItemTemplate), null, (x, ov, nv) => x.ItemsSourceConnector.ItemTemplate = nv);
            ItemTemplateSelectorProperty = r.Create<DataTemplateSelector>(nameof(ItemTemplateSelector), null, (x, ov, nv) => x.ItemsSourceConnector.ItemTemplateSelector = nv);
        }
        /// <summary>Gets or sets a binding source, the data to generate the contents of the collection.</summary>
        public IEnumerable ItemsSource {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        /// <summary>Gets or sets the template to apply to items in the collection.</summary>
        public DataTemplate ItemTemplate {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }
        /// <summary>Gets or sets the DataTemplateSelector to be used to select a DataTemplate to apply to items in the collection.</summary>
        public DataTemplateSelector ItemTemplateSelector {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }
        /// <summary>Gets the <see cref="T:Microsoft.Maui.Controls.VisualElement"/> elements in the layout.</summary>
        public ObservableCollection<VisualElement> Children => VisualChildrenCore;
        /// <summary>
        /// Filtered lazily on each enumeration, so it reflects the children's IsVisible values at
        /// the time it is read.
        /// </summary>
        protected IEnumerable<VisualElement> VisibleChildren => Children.Where(x => x.IsVisible);
        DXItemsSourceConnector<VisualElement> itemsSourceConnector;
        DXItemsSourceConnector<VisualElement> ItemsSourceConnector {
            get {
                // EnsureCtor runs before the field is read, so a property callback that fires
                // during construction still gets the connector that OnBeforeCtor creates.
                EnsureCtor();
                return itemsSourceConnector;
            }
        }
        protected override void OnBeforeCtor() {
            base.OnBeforeCtor();
            // When an item has no template, it becomes a horizontally centered Label showing the
            // item's ToString(); the connector is handed Children as its target collection.
            itemsSourceConnector = new DXItemsSourceConnector<VisualElement>(this,
                (x) => new Label() { Text = x.ToString(), HorizontalTextAlignment = TextAlignment.Center },
                null, Children);
        }
        IList IBindableLayout.Children => Children;
    }
}
