/*
 * Packs an EmailInfo into a navigation query under the key "EmailInfo", which the view model
 * receives through the matching query property; the view model also offers a lazily created
 * command back to sign-in.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Common;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Features;

public static class LoginMagicLinkQueryProperty
{
    public static Dictionary<string, object>? Create(EmailInfo? email)
    {
        // A null email gives no query dictionary at all, not an empty one.
        return email == null ? null : new Dictionary<string, object> { { "EmailInfo", email } };
    }
}

[QueryProperty("EmailInfo", "EmailInfo")]
public partial class LoginMagicLinkViewModel : BaseLoginViewModel
{
    private Command? backToSignInCommand;
    public ICommand BackToSignInCommand =>
        backToSignInCommand ??= new Command(() => _Common.Utils.Navigation.NavigateTo(Routes.Instance.LoginPageRoute, null, true));

    [ObservableProperty]
    private EmailInfo emailInfo;

    public LoginMagicLinkViewModel(AuthenticationService authenticationService) : base(authenticationService)
    {
    }
}
