// Stand-in for CommunityToolkit.Maui.Behaviors.IconTintColorBehavior (CommunityToolkit.Maui): keeps the tint
// for the view it is attached to; with no renderer here nothing is redrawn.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Behaviors;

public class IconTintColorBehavior : Behavior<View>
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior), null);

    public Color? TintColor
    {
        get => (Color?)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }

    /// <summary>The view being tinted.</summary>
    public View? View { get; private set; }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        View = bindable;
        // Bindings written on the behavior in XAML ("BindingContext.X") read through the attached view.
        if (!IsSet(BindingContextProperty))
            BindingContext = bindable;
    }

    protected override void OnDetachingFrom(View bindable)
    {
        if (ReferenceEquals(BindingContext, bindable))
            BindingContext = null;
        View = null;
        base.OnDetachingFrom(bindable);
    }
}
