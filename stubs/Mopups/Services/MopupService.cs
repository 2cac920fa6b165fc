// Stand-in for Mopups.Services.MopupService (Mopups): keeps the stack of popup pages shown over the app. With
// no window here a pushed page is attached to the running Application (so its resources resolve) and gets its
// appearing/disappearing calls, on the app's dispatcher when there is one; a shown popup is printed as `[popup] <type>`.
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

/// <summary>
/// Unlike Mopups, nothing is drawn here and no background tap removes a popup, whatever
/// CloseWhenBackgroundIsClicked says: pages leave the stack only through PopAsync, PopAllAsync or
/// RemovePageAsync.
/// </summary>
public class MopupService : IPopupNavigation
{
    static IPopupNavigation? instance;

    public static IPopupNavigation Instance
    {
        get => instance ??= new MopupService();
        set => instance = value;
    }

    readonly List<PopupPage> stack = new();

    public IReadOnlyList<PopupPage> PopupStack
    {
        get { lock (stack) return stack.ToArray(); }
    }

    public Task PushAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        return OnAppThread(async () =>
        {
            lock (stack)
            {
                if (stack.Contains(page))
                    throw new InvalidOperationException("The page has been pushed already. Pop or remove the page before pushing it again.");
                stack.Add(page);
            }

            if (page.Parent is null && Application.Current is { } app)
                page.Parent = app;

            var animation = animate && page.IsAnimationEnabled ? page.Animation : null;
            animation?.Preparing(page.Content, page);
            page.SendAppearing();
            Console.WriteLine($"[popup] {page.GetType().FullName}");
            if (animation is not null)
                await animation.Appearing(page.Content, page);
        });
    }

    public Task PopAsync(bool animate = true)
    {
        PopupPage? top;
        lock (stack)
            top = stack.Count > 0 ? stack[^1] : null;
        if (top is null)
            throw new InvalidOperationException("No Page in PopupStack");
        return RemovePageAsync(top, animate);
    }

    public async Task PopAllAsync(bool animate = true)
    {
        PopupPage[] pages;
        lock (stack)
            pages = stack.ToArray();
        for (var i = pages.Length - 1; i >= 0; i--)
            await RemovePageAsync(pages[i], animate);
    }

    public Task RemovePageAsync(PopupPage page, bool animate = true)
    {
        ArgumentNullException.ThrowIfNull(page);
        return OnAppThread(async () =>
        {
            lock (stack)
            {
                if (!stack.Remove(page))
                    throw new InvalidOperationException("The page has not been pushed yet or has been removed already");
            }

            var animation = animate && page.IsAnimationEnabled ? page.Animation : null;
            if (animation is not null)
                await animation.Disappearing(page.Content, page);
            page.SendDisappearing();
            animation?.Disposing(page.Content, page);
            if (ReferenceEquals(page.Parent, Application.Current))
                page.Parent = null;
        });
    }

    static Task OnAppThread(Func<Task> work)
    {
        var dispatcher = Application.Current?.Dispatcher;
        return dispatcher is { IsDispatchRequired: true } ? dispatcher.DispatchAsync(work) : work();
    }
}
