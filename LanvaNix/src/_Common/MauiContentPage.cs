/*
 * Generic page base that binds a view model and forwards the page lifecycle to it. The first
 * OnAppearing runs OnPageLoaded once. Every appearance then applies a status bar behavior and
 * calls OnPageAppearing, and OnDisappearing calls OnPageDisappearing. The Unloaded event reaches
 * OnUnloaded only when the view-model constructor was used. A tap counter supports gestures that
 * need several quick taps.
 */
using LanvaNix._Common.Utils;
using LanvaNix._Common.ViewModels;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Maui;
using LanvaNix.Services;

namespace LanvaNix._Common;

public class MauiContentPage<TViewModel> : ExtendedContentPage where TViewModel : IBaseViewModel
{
    private bool _pageLoaded;
    protected TViewModel ViewModel { get; set; }
    protected DateTime? LastTap;
    protected byte NumberOfTaps;

    protected bool IsLightTheme => AppThemeUtil.CurrentTheme == AppTheme.Light;

    /// <summary>
    /// This leaves ViewModel at its default, so for reference types the ?. calls skip it, and
    /// Unloaded is never wired.
    /// </summary>
    public MauiContentPage() : base()
    {
    }

    public MauiContentPage(TViewModel viewModel) : this()
    {
        ArgumentNullException.ThrowIfNull(viewModel);
        ViewModel = viewModel;
        BindingContext = viewModel;

        // Force remove the event handler just in case it's already been added
        Unloaded -= OnUnloadedHandler;

        // Now add the event handler
        Unloaded += OnUnloadedHandler;
    }

    protected virtual void OnPageLoaded()
    {
        ViewModel?.OnPageLoaded();

        // Set on first load so that taps outside an input dismiss the soft keyboard.
        HideSoftInputOnTapped = true;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        // The flag belongs to the page instance, so returning to a page that was already shown
        // skips OnPageLoaded.
        if (!_pageLoaded)
        {
            OnPageLoaded();
            _pageLoaded = true;
        }

        SetStatusBar();

        ViewModel?.OnPageAppearing();
    }

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        ViewModel?.OnPageDisappearing();
    }

    protected virtual void OnUnloaded()
    {
    }

    private void OnUnloadedHandler(object sender, EventArgs e)
    {
        OnUnloaded();
    }

    public virtual void SetStatusBar()
    {
        try
        {
            var statusBarBehavior = new CommunityToolkit.Maui.Behaviors.StatusBarBehavior
            {
                StatusBarStyle = GetStatusBarStyle(),
                StatusBarColor = GetStatusBarColor()
            };

            Behaviors.Add(statusBarBehavior);
        }
        catch (Exception ex)
        {
            // The exception is reported and swallowed, so a status bar failure is not rethrown
            // into OnAppearing.
            ex.ReportNonFatalException();
        }
    }

    public virtual Color GetStatusBarColor()
    {
        return Colors.Transparent;
    }

    public virtual CommunityToolkit.Maui.Core.StatusBarStyle GetStatusBarStyle()
    {
        // Any theme other than Light, including an unspecified one, gets light content suited to
        // dark backgrounds.
        if (!IsLightTheme)
        {
            return CommunityToolkit.Maui.Core.StatusBarStyle.LightContent;
        }
        return CommunityToolkit.Maui.Core.StatusBarStyle.DarkContent;
    }

    public virtual bool HasTappedRequiredAmountOfTimes(int numberOfTapsRequired = 10,
        int toleranceInMs = 1000)
    {
        // With the defaults, the first tap (no LastTap) counts as 1, and each tap within 1000 ms
        // adds one. The tenth tap finds NumberOfTaps at 9, resets both fields and returns true. A
        // slower tap restarts the count at 1.
        if (!LastTap.HasValue || (DateTime.Now - LastTap.Value).TotalMilliseconds < toleranceInMs)
        {
            if (NumberOfTaps == numberOfTapsRequired - 1)
            {
                NumberOfTaps = 0;
                LastTap = null;
                return true;
            }

            NumberOfTaps++;
            LastTap = DateTime.Now;
            return false;
        }

        NumberOfTaps = 1;
        LastTap = DateTime.Now;
        return false;
    }

}
