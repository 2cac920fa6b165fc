using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Resources.Strings;

namespace LanvaNix;

/// <summary>
/// Binding context of the shell: the titles of the home tabs.
/// </summary>
public partial class AppShellViewModel : ObservableObject
{
    public string TeamsTitle => AppRes.Teams;
    public string ScheduleTitle => AppRes.Schedule;
    public string ChatTitle => AppRes.Chat;
    public string AccountTitle => AppRes.YourAccount;
}
