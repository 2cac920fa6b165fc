/*
 * Runs the page for creating or editing a team. It passes its view model to the base page and
 * hands that view model a reference to itself. On each appearance it asks the view model to
 * refresh location items and team colour. Its public methods open and close the age-group and
 * sport bottom sheets, toggle cells, and set the title and save button, with UI changes queued
 * onto the main thread.
 */
using CommunityToolkit.Maui.Core.Extensions;
using SkiaSharp;
using LanvaNix._Common;
using LanvaNix.Features.Team.BottomSheets;
using LanvaNix.Resources.Strings;
using ColorPicker.Maui.Extensions;


namespace LanvaNix.Features;

public partial class CreateTeamPage: MauiContentPage<CreateTeamViewModel>
{
    private AgeGroupsBottomSheet? _ageGroupsBottomSheet;
    private SportsBottomSheet? _sportsBottomSheet;
    
    public CreateTeamPage(CreateTeamViewModel viewmodel): base(viewmodel)
    {
        InitializeComponent();
        BindingContext = viewmodel;
        ViewModel.ViewManager = this;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        ViewModel?.UpdateLocationItems();
        ViewModel?.UpdateTeamColor();
    }

    public virtual void ShowAgeGroupsBottomView()
    {
        // Each call builds a fresh sheet and keeps it, so the matching dismiss closes the latest
        // one.
        _ageGroupsBottomSheet = new AgeGroupsBottomSheet();
        BottomSheetsService.Show(_ageGroupsBottomSheet);
    }

    public virtual void DismissAgeGroupsBottomView()
    {
        BottomSheetsService.Close(_ageGroupsBottomSheet);
    }

    public void ShowSportsBottomView()
    {
        _sportsBottomSheet = new SportsBottomSheet();
        BottomSheetsService.Show(_sportsBottomSheet);
    }
    
    public void DismissSportsBottomView()
    {
        BottomSheetsService.Close(_sportsBottomSheet);
    }

    public void ShowOrHideCellItem(bool show)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            //because I need a default value to choose location
            EmptyLocationItemView.IsVisible = show;  
        });
    }

    public void ShowOrHideRestrictedInfo(bool show)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            AgeGroupCell.IsVisible = show;  
            SportTypeCell.IsVisible = show;
        });
    }
    
    public virtual void UpdateTitle(Services.Model.TSTeam? team)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            // With a null team the button reads Create and the title is CreateTeam. Otherwise it
            // reads Update and the title uses EditTeamName with the team's name.
            var saveButtonText = team == null ? AppRes.Create : AppRes.Update;
            
            // Each call appends one more toolbar item bound to SaveTeamCommand.
            this.ToolbarItems.Add(new ToolbarItem()
            {
                Text = saveButtonText,
                Command = ViewModel.SaveTeamCommand
            });
            
            Title = team == null
                ? AppRes.CreateTeam
                : string.Format(AppRes.EditTeamName, team?.Name);
        });
    }

}
