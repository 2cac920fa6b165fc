/*
 * Holds the item models that the team-details template selector matches by type: a single option
 * with title, image, command and dot indicator, two group types that each hold a list of options,
 * a private-team prompt, an empty-state card, and a banner that extends the single option.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features
{
    public partial class TeamDetailOptionItem : ViewItem
    {
        public MenuItemsEnum Type { get; set; }
        public string Title { get; set; }
        public ImageSource ImageSource { get; set; }
        public ICommand OptionCommand { get; set; }
        /// <summary>
        /// The generator turns this field into ShowDotIndicator with change notification, so the
        /// dot can toggle after the item is shown.
        /// </summary>
        [ObservableProperty] public bool showDotIndicator;
    }
    
    public class Group2TeamDetailOption : ViewItem
    {
        public List<TeamDetailOptionItem> Items { get; set; }
    }
    
    public class Group3TeamDetailOption : ViewItem
    {
        public List<TeamDetailOptionItem> Items { get; set; }
    }
    
    public class PrivateTeamViewItem : ViewItem
    {
        public string PrivateTeamTitle { get; set; }
        public string PrivateTeamMessage { get; set; }
        public string PrivateTeamSubMessage { get; set; }
        public ImageSource PrivateTeamIconImageSource { get; set; }
        public string PrivateTeamRequestAccessButtonText { get; set; }
        public Command PrivateTeamRequestAccessCommand { get; set; }
    }

    public class EmptyTeamDetailOption:ViewItem
    {
        public ImageSource ImageSource { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ActionText { get; set; }
    }
    
    /// <summary>
    /// Inheriting TeamDetailOptionItem gives the banner every option field, so type checks must
    /// test for it before the base type.
    /// </summary>
    public class FanViewingBannerItem: TeamDetailOptionItem{}
}
