/*
 * Builds a fixed notice in code: a bold title, an explanation and a button, stacked and centred.
 * The view's Command and IsGestureEnabled reach the button through bindings whose source is the
 * view itself, so the texts cannot be changed by callers.
 */
using System.Windows.Input;

namespace LanvaNix._Common.Components;

/// <summary>
/// The card shown when the device has the app's notifications turned off: a message and a button that
/// runs Command (opening the device settings) while IsGestureEnabled.
/// </summary>
public class NotificationsDisabledAlert : ContentView
{
    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(NotificationsDisabledAlert));

    /// <summary>
    /// This defaults to true, so the button is usable until a caller turns it off.
    /// </summary>
    public static readonly BindableProperty IsGestureEnabledProperty =
        BindableProperty.Create(nameof(IsGestureEnabled), typeof(bool), typeof(NotificationsDisabledAlert), true);

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public bool IsGestureEnabled
    {
        get => (bool)GetValue(IsGestureEnabledProperty);
        set => SetValue(IsGestureEnabledProperty, value);
    }

    public NotificationsDisabledAlert()
    {
        var settingsButton = new Button { Text = "Open Settings" };
        // Binding to the view's own Command means a Command set or replaced later still reaches
        // the button.
        settingsButton.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));
        // IsEnabledProperty is the button's inherited one, so a false IsGestureEnabled disables
        // the button and its Command cannot be run from it.
        settingsButton.SetBinding(IsEnabledProperty, new Binding(nameof(IsGestureEnabled), source: this));

        Content = new VerticalStackLayout
        {
            Margin = new Thickness(16, 12),
            Padding = 16,
            Spacing = 16,
            Children =
            {
                new Label { Text = "Notifications Disabled", FontSize = 20, FontAttributes = FontAttributes.Bold, HorizontalTextAlignment = TextAlignment.Center },
                new Label { Text = "LanvaNix notifications are disabled on your device. Enable notifications from settings.", FontSize = 17, HorizontalTextAlignment = TextAlignment.Center },
                settingsButton
            }
        };
    }
}
