/*
 * Defines a swipe item whose content is any MAUI view, given as XAML content through the View
 * property. Changes to View go through a hot reload helper, which also answers visual tree queries
 * for this item. The item's binding context is pushed down to that view.
 */
namespace DevExpress.Maui.CollectionView;

using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

[ContentProperty(nameof(View))]
public class CustomSwipeItem : SwipeItemBase, IVisualTreeElement {
    internal static void Init() { }

    HotReloadHelper hotReloadHelper;
    static void ViewPropertyChanged(BindableObject bindable, object oldValue, object newValue) { ((CustomSwipeItem)bindable).OnViewChanged(oldValue as View, newValue as View); }

    public static readonly BindableProperty ViewProperty = BindingUtils.Instance.CreateBindableProperty<CustomSwipeItem, View>(nameof(View), default(View), BindingMode.OneWay, propertyChanged: ViewPropertyChanged);
    public View View { get { return (View)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }

    public CustomSwipeItem() {
        hotReloadHelper = new HotReloadHelper(this);
    }

    void OnViewChanged(View oldView, View newView) {
        hotReloadHelper.OnChildChanged(oldView, newView);
    }

    /// <summary>
    /// The abstract view that the base class asks for is simply the user-assigned View.
    /// </summary>
    protected override View GetView() { return View; }
    protected override void OnBindingContextChanged() {
        // The context is handed to View before the base handler runs, so the content binds against
        // the same data as the swipe item.
        MauiReflection.BindableObject.SetInheritedBindingContext(View, BindingContext);
        base.OnBindingContextChanged();
    }

    IReadOnlyList<IVisualTreeElement> IVisualTreeElement.GetVisualChildren() {
        return hotReloadHelper.GetVisualChildren();
    }
}
