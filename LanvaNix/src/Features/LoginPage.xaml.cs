/*
 * Login page that tells its view model the UI is ready on each appearance and reveals a hidden
 * access-token login after a burst of taps; a cancel handler hides it again.
 */
using LanvaNix.Common;
using LanvaNix._Common;
using LanvaNix._Common.Utils;
namespace LanvaNix.Features;

public partial class LoginPage : MauiContentPage<LoginViewModel>
{
	public LoginPage(LoginViewModel viewModel) : base(viewModel)
	{
		InitializeComponent();
	}

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        ViewModel?.NotifyUiReady();
    }

    private void CancelAccessTokenLoginClicked(object? sender, EventArgs e)
    {
        accessTokenLoginView.IsVisible = false;
    }
    protected virtual void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
    {
        // Both limits, 10 and 1000, go to the base page's tap counter.
        if (HasTappedRequiredAmountOfTimes(10, 1000))
        {
            ViewModel.IsAccessTokenLoginVisible = true;
        }
    }
}
