/*
 * Declares three attached bindable properties (badge text, text colour and background colour) that
 * any BindableObject can carry. Each has a static getter and setter that read or write the value
 * stored on that object.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace LanvaNix._Common;

public class ItemBadge
{
    /// <summary>
    /// Defaults to an empty string, so GetText on an object that never had it set returns empty
    /// rather than null.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.CreateAttached("Text", typeof(string), typeof(ItemBadge), string.Empty);

    public static string GetText(BindableObject target)
    {
        return (string)target.GetValue(TextProperty);
    }

    public static void SetText(BindableObject view, string value)
    {
        view.SetValue(TextProperty, value);
    }

    /// <summary>
    /// Default is opaque white. No property-changed callback is registered, so setting a value only
    /// stores it.
    /// </summary>
    public static readonly BindableProperty TextColorProperty =
        BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(ItemBadge), Color.FromRgb(255, 255, 255));

    public static Color GetTextColor(BindableObject target)
    {
        return (Color)target.GetValue(TextColorProperty);
    }

    public static void SetTextColor(BindableObject view, Color value)
    {
        view.SetValue(TextColorProperty, value);
    }

    /// <summary>
    /// Default is a mid grey, with each channel at 128 of 255.
    /// </summary>
    public static readonly BindableProperty BackgroundColorProperty =
        BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(ItemBadge), Color.FromRgb(128, 128, 128));

    public static Color GetBackgroundColor(BindableObject target)
    {
        return (Color)target.GetValue(BackgroundColorProperty);
    }

    public static void SetBackgroundColor(BindableObject view, Color value)
    {
        view.SetValue(BackgroundColorProperty, value);
    }
}
