/*
 * Page bound to ComposeTeamMessageViewModel that passes itself to that view model as ViewManager
 * and can open a new SendToBottomSheet through BottomSheetsService.
 */
using LanvaNix._Common;
using LocalizationResourceManager.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using LanvaNix._Common.Components;
using LanvaNix._Common.Cells;
using LanvaNix._Common;
using Font = Microsoft.Maui.Font;
using Microsoft.Maui.Controls.Shapes;
using LanvaNix._Common.Styles;

namespace LanvaNix.Features;

public partial class ComposeTeamMessagePage : MauiContentPage<ComposeTeamMessageViewModel>
{
    public ComposeTeamMessagePage(ComposeTeamMessageViewModel viewModel) : base(viewModel)
    {
		InitializeComponent();
        // This runs after InitializeComponent, so the page's controls are already built when the
        // view model gets the reference.
        ViewModel.ViewManager = this;
	}

    public virtual void ShowEmailBottomView()
    {
        // Each call builds a new sheet instead of reusing an earlier one.
        var sendToBottomSheetView = new TeamMessages.BottomSheets.SendToBottomSheet();
        BottomSheetsService.Show(sendToBottomSheetView);
    }
}
