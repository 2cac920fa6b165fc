// Stand-in for CommunityToolkit.Maui.Views.Popup (CommunityToolkit.Maui): a popup shown over a page. With no
// screen here it is kept as the page's open popup until closed; closing hands its result to the shower.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace CommunityToolkit.Maui.Views;

[ContentProperty(nameof(Content))]
public class Popup : Element
{
    public static readonly BindableProperty ContentProperty =
        BindableProperty.Create(nameof(Content), typeof(View), typeof(Popup), null, propertyChanged: OnContentChanged);

    public static readonly BindableProperty ColorProperty =
        BindableProperty.Create(nameof(Color), typeof(Color), typeof(Popup), Colors.LightGray);

    public static readonly BindableProperty SizeProperty =
        BindableProperty.Create(nameof(Size), typeof(Size), typeof(Popup), default(Size));

    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
        BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

    TaskCompletionSource<object?>? result;

    public View? Content
    {
        get => (View?)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    public Size Size
    {
        get => (Size)GetValue(SizeProperty);
        set => SetValue(SizeProperty, value);
    }

    public bool CanBeDismissedByTappingOutsideOfPopup
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
    }

    /// <summary>True from ShowPopupAsync until the popup is closed.</summary>
    public bool IsOpen => result is not null;

    /// <summary>Closes the popup and completes the ShowPopupAsync call that opened it with <paramref name="result"/>.</summary>
    public Task CloseAsync(object? result = null, CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        Close(result);
        return Task.CompletedTask;
    }

    public void Close(object? result = null)
    {
        var pending = this.result;
        if (pending is null)
            return;
        this.result = null;
        Parent = null;
        pending.TrySetResult(result);
    }

    internal Task<object?> Open(Page page)
    {
        if (result is not null)
            throw new InvalidOperationException("The popup is already shown.");
        result = new TaskCompletionSource<object?>(TaskCreationOptions.RunContinuationsAsynchronously);
        var task = result.Task;
        // Parented to the page so resources and the binding context flow to the content.
        Parent = page;
        if (!IsSet(BindingContextProperty) && BindingContext is null)
            BindingContext = page.BindingContext;
        return task;
    }

    static void OnContentChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var popup = (Popup)bindable;
        if (oldValue is View oldView)
            popup.RemoveLogicalChild(oldView);
        if (newValue is View newView)
            popup.AddLogicalChild(newView);
    }
}
