/*
 * Wraps one item view with start and end swipe item collections and exposes them to the swipe
 * handling code through ISwipeContainer. The container owns both collections, which are created
 * once in the constructor. It keeps their items parented to itself and sharing its binding
 * context, both when items are added and when the container's own parent or context changes. The
 * item view is tracked as a visual child whenever it is replaced.
 */
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DevExpress.Maui.CollectionView;

[ContentProperty(nameof(ItemView))]
public class SwipeContainer : DXViewBase, ISwipeContainer {
    internal static void Init() { }

    public static readonly BindableProperty ItemViewProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainer, View>(nameof(ItemView), null, propertyChanged: (x, o, n) => ((SwipeContainer)x).OnItemViewChanged((View)o, (View)n));
    public View ItemView {
        get { return (View)GetValue(ItemViewProperty); }
        set { SetValue(ItemViewProperty, value); }
    }

    /// <summary>
    /// Full swipe defaults to Both.
    /// </summary>
    public static readonly BindableProperty FullSwipeModeProperty = BindingUtils.Instance.CreateBindableProperty<SwipeContainer, FullSwipeMode>(nameof(FullSwipeMode), FullSwipeMode.Both);
    public FullSwipeMode FullSwipeMode {
        get { return (FullSwipeMode)GetValue(FullSwipeModeProperty); }
        set { SetValue(FullSwipeModeProperty, value); }
    }

    /// <summary>
    /// The collections are read-only bindable properties, so callers can fill them but cannot swap
    /// them.
    /// </summary>
    static readonly BindablePropertyKey StartSwipeItemsPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<SwipeContainer, SwipeItemCollection>(nameof(StartSwipeItems), null);
    public static readonly BindableProperty StartSwipeItemsProperty = StartSwipeItemsPropertyKey.BindableProperty;
    public SwipeItemCollection StartSwipeItems {
        get { return (SwipeItemCollection)GetValue(StartSwipeItemsProperty); }
        private set { SetValue(StartSwipeItemsPropertyKey, value); }
    }

    static readonly BindablePropertyKey EndSwipeItemsPropertyKey = BindingUtils.Instance.CreateBindablePropertyReadOnly<SwipeContainer, SwipeItemCollection>(nameof(EndSwipeItems), null);
    public static readonly BindableProperty EndSwipeItemsProperty = EndSwipeItemsPropertyKey.BindableProperty;
    public SwipeItemCollection EndSwipeItems {
        get { return (SwipeItemCollection)GetValue(EndSwipeItemsProperty); }
        private set { SetValue(EndSwipeItemsPropertyKey, value); }
    }

    public SwipeContainer() {
        StartSwipeItems = new SwipeItemCollection();
        EndSwipeItems = new SwipeItemCollection();

        // Handlers are attached right after creation, so every later Add reaches
        // ItemsCollectionChanged.
        StartSwipeItems.CollectionChanged += ItemsCollectionChanged;
        EndSwipeItems.CollectionChanged += ItemsCollectionChanged;

    }
    void ItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
        // Only Add is handled: each new item takes the container's binding context and this
        // container as parent. Remove, Replace and Reset are ignored here.
        if(e.Action == NotifyCollectionChangedAction.Add) {
            foreach(SwipeItemBase item in e.NewItems) {
                MauiReflection.BindableObject.SetInheritedBindingContext(item, BindingContext);
                item.Parent = this;
            }
        }
    }
    void OnItemViewChanged(View o, View n) {
        // The old view is dropped from the visual children before the new one is added, so a
        // replaced view is no longer tracked.
        if(o != null)
            VisualChildrenCore.Remove(o);
        if(n != null)
            VisualChildrenCore.Add(n);
    }

    protected override void OnBindingContextChanged() {
        // The swipe items and the item view receive the new context before the base handler runs.
        foreach(SwipeItemBase item in StartSwipeItems) {
            MauiReflection.BindableObject.SetInheritedBindingContext(item, BindingContext);
        }
        foreach(SwipeItemBase item in EndSwipeItems) {
            MauiReflection.BindableObject.SetInheritedBindingContext(item, BindingContext);
        }
        if(ItemView != null)
            MauiReflection.BindableObject.SetInheritedBindingContext(ItemView, BindingContext);
        base.OnBindingContextChanged();
    }
    /// <summary>
    /// ItemView may still be unassigned when the container gets a parent, so it is checked for null.
    /// </summary>
    protected override void OnParentSet() {
        // Runs after the base handler, then re-parents the item view and every swipe item to this
        // container.
        base.OnParentSet();
        if(ItemView != null)
            ItemView.Parent = this;
        foreach(SwipeItemBase item in StartSwipeItems) {
            item.Parent = this;
        }
        foreach(SwipeItemBase item in EndSwipeItems) {
            item.Parent = this;
        }
    }
    #region ISwipeContainer
    FullSwipeMode ISwipeContainer.FullSwipeMode => FullSwipeMode;
    /// <summary>
    /// Both collections are exposed as read-only sequences of ISwipeItem.
    /// </summary>
    IEnumerable<ISwipeItem> ISwipeContainer.StartSwipeItems => StartSwipeItems;
    IEnumerable<ISwipeItem> ISwipeContainer.EndSwipeItems => EndSwipeItems;
    #endregion

}
