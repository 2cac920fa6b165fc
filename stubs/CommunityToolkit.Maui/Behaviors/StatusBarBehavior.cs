// Stand-in for CommunityToolkit.Maui.Behaviors.StatusBarBehavior (CommunityToolkit.Maui): with no status
// bar here, the page's wanted colour and style are kept on the behavior.
using CommunityToolkit.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class StatusBarBehavior : Behavior<Page>
{
    public static readonly BindableProperty StatusBarColorProperty =
        BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Transparent);

    public static readonly BindableProperty StatusBarStyleProperty =
        BindableProperty.Create(nameof(StatusBarStyle), typeof(StatusBarStyle), typeof(StatusBarBehavior), StatusBarStyle.Default);

    public Color StatusBarColor
    {
        get => (Color)GetValue(StatusBarColorProperty);
        set => SetValue(StatusBarColorProperty, value);
    }

    public StatusBarStyle StatusBarStyle
    {
        get => (StatusBarStyle)GetValue(StatusBarStyleProperty);
        set => SetValue(StatusBarStyleProperty, value);
    }

    /// <summary>The page this behavior is attached to.</summary>
    public Page? AttachedPage { get; private set; }

    protected override void OnAttachedTo(Page bindable)
    {
        base.OnAttachedTo(bindable);
        AttachedPage = bindable;
    }

    protected override void OnDetachingFrom(Page bindable)
    {
        AttachedPage = null;
        base.OnDetachingFrom(bindable);
    }
}
