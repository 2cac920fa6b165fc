namespace LanvaNix._Common.Components;

/// <summary>
/// An Avatar shown from an Avatar item bound to it (the items carry their avatar as an Avatar object):
/// the bound item's image, sport, colour, letters and size are taken over.
/// </summary>
public class AvatarView : Avatar
{
    public static readonly BindableProperty AvatarProperty =
        BindableProperty.Create(nameof(Avatar), typeof(Avatar), typeof(AvatarView), null, BindingMode.OneWay, propertyChanged: OnAvatarChanged);

    public Avatar Avatar
    {
        get => (Avatar)GetValue(AvatarProperty);
        set => SetValue(AvatarProperty, value);
    }

    private static void OnAvatarChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is AvatarView view && newValue is Avatar item)
        {
            view.ImageUrl = item.ImageUrl;
            view.Sport = item.Sport;
            view.AvatarColor = item.AvatarColor;
            view.PlaceholderLetters = item.PlaceholderLetters;
            view.Size = item.Size;
        }
    }
}
