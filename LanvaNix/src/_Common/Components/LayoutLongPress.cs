/*
 * Layouts that carry press actions as bindable ICommand properties, so a view model can bind a
 * long-press or tap action onto a VerticalStackLayout or Grid. The classes only store the commands
 * and do not invoke them here. Each CLR property reads and writes its own bindable property.
 */
using System.Windows.Input;

namespace LanvaNix._Common.Components;

public class VerticalStackLayoutLongPress : VerticalStackLayout, ILayoutLongPress
{
    /// <summary>
    /// Created without a default, so LongPress is null until a command is bound or assigned.
    /// </summary>
    public static BindableProperty LongPressProperty = BindableProperty.Create(nameof(LongPress),
        typeof(ICommand), typeof(VerticalStackLayoutLongPress));

    public ICommand LongPress
    {
        get => (ICommand)GetValue(LongPressProperty);
        set => SetValue(LongPressProperty, value);
    }
}

public class GridLongPress : Grid, ILayoutLongPress
{
    public static BindableProperty LongPressProperty = BindableProperty.Create(nameof(LongPress),
        typeof(ICommand), typeof(GridLongPress));

    public ICommand LongPress
    {
        get => (ICommand)GetValue(LongPressProperty);
        set => SetValue(LongPressProperty, value);
    }
}

/// <summary>
/// Holds a long-press and a tap command side by side in separate bindable properties, so each can
/// be bound on its own.
/// </summary>
public class GridMultiplePressType : Grid, ILayoutLongPress, ILayoutTappable
{
    public static BindableProperty LongPressProperty = BindableProperty.Create(nameof(LongPress),
        typeof(ICommand), typeof(GridLongPress));

    public static BindableProperty TapProperty = BindableProperty.Create(nameof(Tap),
        typeof(ICommand), typeof(GridLongPress));

    public ICommand LongPress
    {
        get => (ICommand)GetValue(LongPressProperty);
        set => SetValue(LongPressProperty, value);
    }

    public ICommand Tap
    {
        get => (ICommand)GetValue(TapProperty);
        set => SetValue(TapProperty, value);
    }
}
