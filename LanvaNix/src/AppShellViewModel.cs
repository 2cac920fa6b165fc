using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Resources.Strings;
using LanvaNix.Services;
using LocalizationResourceManager.Maui;

namespace LanvaNix;

/// <summary>
/// Binding context of the shell: the titles of the home tabs, and the resource manager that the pages
/// pushed in it without a view model of their own (the update pages) bind.
/// </summary>
public partial class AppShellViewModel : ObservableObject
{
    public string TeamsTitle => AppRes.Teams;
    public string ScheduleTitle => AppRes.Schedule;
    public string ChatTitle => AppRes.Chat;
    public string AccountTitle => AppRes.YourAccount;
    public ILocalizationResourceManager AppResourceManager => Locator.GetService<ILocalizationResourceManager>();
}
