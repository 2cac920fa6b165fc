/*
 * Account page that takes its view model through the constructor, hands it to the generic base
 * page, and adds no load behaviour of its own.
 */
using LanvaNix._Common;
namespace LanvaNix.Features.Account;

public partial class AccountPage : MauiContentPage<AccountViewModel>
{
    public AccountPage(AccountViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
    }

    protected override void OnPageLoaded()
    {
        base.OnPageLoaded();
    }
}
