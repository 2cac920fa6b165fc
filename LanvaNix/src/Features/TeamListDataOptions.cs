namespace LanvaNix.Features;

/// <summary>What the team list reloads; LoadPage is what its first load takes.</summary>
[Flags]
public enum TeamListDataOptions
{
    None = 0,
    User = 1,
    Teams = 2,
    Permissions = 4,
    TeamPermissions = 8,
    LoadPage = User | Teams | Permissions
}
