/*
 * A build-time-compiled XAML page that passes its view model to the generic base page.
 */
using LanvaNix._Common;

namespace LanvaNix.Features;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class LoginPasswordPage : MauiContentPage<LoginPasswordViewModel>
{
    public LoginPasswordPage(LoginPasswordViewModel viewModel)
        :
        base(viewModel)
    {
        // Builds the markup's controls after the base constructor has received the view model.
        InitializeComponent();
    }
}
