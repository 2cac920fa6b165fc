// Stand-in for MAUI's iOS handlers of its built-in views (LayoutHandler, ContentViewHandler, LabelHandler, ImageHandler, the
// CollectionView's handler, ...) where a container attaches them: a plain UIView, nothing drawn, whose subviews are the
// platform views of the view's children, as those handlers add them; an items view's rows are made from its ItemTemplate,
// one for each item of its ItemsSource (again when the source changes), with the item as binding context and the items view
// as parent, as the iOS cells make them; a focus request is answered by the view becoming first responder (a plain view does not).
using System.Collections.Specialized;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;

namespace Maui.iOS.Hosting;

public sealed class BuiltInViewHandler : ViewHandler<IView, UIView>
{
    static readonly PropertyMapper<IView, BuiltInViewHandler> mapper = new()
    {
        [nameof(IContentView.Content)] = (h, _) => h.AttachChildren(),
        [nameof(ItemsView.ItemsSource)] = (h, _) => h.AttachChildren(),
        [nameof(ItemsView.ItemTemplate)] = (h, _) => h.AttachChildren(),
    };

    static readonly CommandMapper<IView, BuiltInViewHandler> commands = new()
    {
        [nameof(ILayoutHandler.Add)] = (h, _, _) => h.AttachChildren(),
        [nameof(ILayoutHandler.Insert)] = (h, _, _) => h.AttachChildren(),
        [nameof(ILayoutHandler.Remove)] = (h, _, _) => h.AttachChildren(),
        [nameof(ILayoutHandler.Clear)] = (h, _, _) => h.AttachChildren(),
        [nameof(ILayoutHandler.Update)] = (h, _, _) => h.AttachChildren(),
        [nameof(IView.Focus)] = (h, _, args) => (args as FocusRequest)?.TrySetResult(h.PlatformView.BecomeFirstResponder()),
        [nameof(IView.Unfocus)] = (h, _, _) => h.PlatformView.ResignFirstResponder(),
    };

    readonly List<Element> rows = new();
    INotifyCollectionChanged observed;

    public BuiltInViewHandler() : base(mapper, commands)
    {
    }

    protected override UIView CreatePlatformView() => new UIView();

    protected override void ConnectHandler(UIView platformView)
    {
        base.ConnectHandler(platformView);
        AttachChildren();
    }

    protected override void DisconnectHandler(UIView platformView)
    {
        if (observed != null)
            observed.CollectionChanged -= OnItemsChanged;
        observed = null;
        base.DisconnectHandler(platformView);
    }

    void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => AttachChildren();

    void AttachChildren()
    {
        if (PlatformView == null || MauiContext == null)
            return;
        if (VirtualView is ItemsView items)
            MakeRows(items);
        foreach (var subview in PlatformView.Subviews)
            subview.RemoveFromSuperview();
        foreach (var child in ((IVisualTreeElement)VirtualView).GetVisualChildren().OfType<IView>())
            PlatformView.AddSubview((UIView)child.ToPlatform(MauiContext));
    }

    void MakeRows(ItemsView items)
    {
        foreach (var row in rows)
            items.RemoveLogicalChild(row);
        rows.Clear();
        if (observed != items.ItemsSource as INotifyCollectionChanged)
        {
            if (observed != null)
                observed.CollectionChanged -= OnItemsChanged;
            observed = items.ItemsSource as INotifyCollectionChanged;
            if (observed != null)
                observed.CollectionChanged += OnItemsChanged;
        }
        if (items.ItemTemplate == null || items.ItemsSource == null)
            return;
        foreach (var item in items.ItemsSource.Cast<object>())
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
            if (template?.CreateContent() is not View row)
                continue;
            row.BindingContext = item;
            items.AddLogicalChild(row);
            rows.Add(row);
        }
    }
}
