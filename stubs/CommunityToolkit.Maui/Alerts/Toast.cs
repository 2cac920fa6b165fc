// Stand-in for CommunityToolkit.Maui.Alerts.Toast (CommunityToolkit.Maui): there is no screen, so a shown
// toast is recorded in Toast.Shown instead of drawn.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast : IToast
{
    static readonly List<IToast> shown = new();

    /// <summary>The toasts shown so far, oldest first.</summary>
    public static IReadOnlyList<IToast> Shown
    {
        get { lock (shown) return shown.ToArray(); }
    }

    public string Text { get; init; } = string.Empty;
    public ToastDuration Duration { get; init; }
    public double TextSize { get; init; } = 14;

    /// <summary>True while the toast is shown and not yet dismissed.</summary>
    public bool IsShown { get; private set; }

    public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14)
    {
        ArgumentNullException.ThrowIfNull(message);
        if (textSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(textSize), "Text size must be greater than 0.");
        return new Toast { Text = message, Duration = duration, TextSize = textSize };
    }

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        lock (shown) shown.Add(this);
        IsShown = true;
        return Task.CompletedTask;
    }

    public Task Dismiss(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        IsShown = false;
        return Task.CompletedTask;
    }

    public override string ToString() => Text;
}
