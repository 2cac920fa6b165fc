using LanvaNix.Features;
using LanvaNix.Tests.Services;
using Xunit;

namespace LanvaNix.Tests.App;

/// <summary>The start: Program's UIApplication.Main with AppDelegate, through MauiProgram, App and AppShell, to the first screen.</summary>
[Collection("backend")]
public class StartTests(BackendFixture backend)
{
    [Fact]
    public async Task Signed_out_the_app_starts_on_the_login_page()
    {
        AppFixture.Start(backend);

        var page = await AppFixture.WaitForPageAsync(p => p is LoginPage);

        Assert.IsType<LoginViewModel>(page.BindingContext);
    }
}
