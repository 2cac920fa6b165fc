/*
 * Base for swipe items: holds the command, color and size settings, runs the command and the Tap
 * event when tapped, and answers the swipe code through ISwipeItem. The swipe code reads color and
 * size from ActualAppearance rather than from the raw properties. It can hide an item by marking
 * it canceled.
 */
namespace DevExpress.Maui.CollectionView;

using System;
using System.ComponentModel;
using System.Windows.Input;
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

public abstract class SwipeItemBase : VisualElement, ISwipeItem, IAppearanceOwner {
    public static readonly BindableProperty CommandProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItemBase, ICommand>(nameof(Command), null);
    public static readonly BindableProperty CommandParameterProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItemBase, object>(nameof(CommandParameter), null);
    public static readonly BindableProperty BackgroundColorProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItemBase, Microsoft.Maui.Graphics.Color>(nameof(BackgroundColor), DXColor.Default);
    /// <summary>
    /// Size starts at 0 and BackgroundColor at DXColor.Default.
    /// </summary>
    public static readonly BindableProperty SizeProperty = BindingUtils.Instance.CreateBindableProperty<SwipeItemBase, double>(nameof(Size), 0d);

    protected abstract View GetView();

    public object CommandParameter {
        get { return GetValue(CommandParameterProperty); }
        set { SetValue(CommandParameterProperty, value); }
    }
    public ICommand Command {
        get { return (ICommand)GetValue(CommandProperty); }
        set { SetValue(CommandProperty, value); }
    }
    public Microsoft.Maui.Graphics.Color BackgroundColor {
        get { return (Microsoft.Maui.Graphics.Color)GetValue(BackgroundColorProperty); }
        set { SetValue(BackgroundColorProperty, value); }
    }
    public double Size {
        get { return (double)GetValue(SizeProperty); }
        set { SetValue(SizeProperty, value); }
    }
    bool isCanceled;
    internal void DoTap(int itemHandle, object item) {
        // An explicitly set CommandParameter wins even when it is null; otherwise the tapped data
        // item is passed. For example, with no parameter set, tapping a row bound to an order
        // object passes that order to CanExecute and Execute.
        object args = IsSet(CommandParameterProperty) ? CommandParameter : item;
        if(Command != null && Command.CanExecute(args))
            Command.Execute(args);
        // Tap fires after the command, whether or not the command ran, and always carries the data
        // item rather than the command argument.
        if (Tap != null)
            Tap(this, new SwipeItemTapEventArgs(itemHandle, item));
    }
    protected SwipeItemBase() {
        // The appearance object is created once, with this item as its owner.
        ActualAppearance = new SwipeItemActualAppearance(this);
    }
    public SwipeItemActualAppearance ActualAppearance { get; private set; }
    [EditorBrowsable(EditorBrowsableState.Never), Obsolete("Use Tap instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
    public event EventHandler<SwipeItemTapEventArgs> Invoked {
        // Invoked forwards to Tap, so handlers added through either name are raised together.
        add { Tap += value; }
        remove { Tap -= value; }
    }
    public event EventHandler<SwipeItemTapEventArgs> Tap;
    #region ISwipeItem
    void IAppearanceOwner.OnAppearanceChanged(bool isThemeChanged) { }
    bool ISwipeItem.IsCanceled { set { isCanceled = value; } }
    /// <summary>
    /// Visibility is the inverse of the canceled flag set by the swipe code.
    /// </summary>
    bool ISwipeItem.ActualIsVisible { get { return !isCanceled; } }
    Microsoft.Maui.Graphics.Color ISwipeItem.BackgroundColor { get { return ActualAppearance.BackgroundColor; } }
    double ISwipeItem.Size { get { return ActualAppearance.Size; } }
    View ISwipeItem.View { get { return GetView(); } }
    void ISwipeItem.DoTap(int itemHandle, object item) { DoTap(itemHandle, item); }
    #endregion
}
