using LanvaNix.Features;
using LanvaNix.Tests.Services;
using Xunit;

namespace LanvaNix.Tests.App;

/// <summary>The start: Program's UIApplication.Main with AppDelegate, through MauiProgram, App and AppShell, to the first screen.</summary>
[Collection("backend")]
public class StartTests(BackendFixture backend)
{
    [Fact]
    public void Signed_out_the_app_starts_on_the_login_page()
    {
        AppFixture.Start(backend);

        Assert.IsType<LoginViewModel>(Assert.IsType<LoginPage>(AppFixture.FirstScreen).BindingContext);
    }
}
