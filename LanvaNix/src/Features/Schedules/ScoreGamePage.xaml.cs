/*
 * Builds the quick-score page by binding the injected view model, adding a localized Save toolbar
 * button that runs its save command, and setting a localized title.
 */
using LanvaNix.Resources.Strings;
using LanvaNix._Common;

namespace LanvaNix.Features.Schedules;

public partial class ScoreGamePage : MauiContentPage<ScoreGameViewModel>
{
    public ScoreGamePage(ScoreGameViewModel viewModel) : base(viewModel)
    {
        InitializeComponent();
        BindingContext = viewModel;
        // Looks up the label through the view model's resource manager, keyed by the resource
        // name.
        var saveText = ViewModel.AppResourceManager[nameof(AppRes.Save)];
        ToolbarItems.Add(new ToolbarItem
        {
            Text = saveText,
            Command = ViewModel.SaveScoreCommand
        });
        Title = ViewModel.AppResourceManager[nameof(AppRes.QuickScore)];
    }
}
