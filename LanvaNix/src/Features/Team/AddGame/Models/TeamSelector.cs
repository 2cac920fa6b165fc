/*
 * An observable entry pairing a team and its display name with a selected flag, for use in lists.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix.Services.Model;

namespace LanvaNix.Features.Team.AddGame.Models
{
    public partial class TeamSelector : ObservableObject
    {
        [ObservableProperty]
        bool isSelected;

        [ObservableProperty]
        string teamName;

        public TSTeam Team { get; set; }
    }
}
