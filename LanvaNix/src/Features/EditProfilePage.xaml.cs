/*
 * A MAUI page that gives itself to its view model as ViewManager, so the view model can call back
 * to set the Save item and title or to open and close a gender selection bottom sheet.
 */
using LanvaNix._Common;
using LanvaNix.Features.Account.BottomSheets;

namespace LanvaNix.Features;

public partial class EditProfilePage : MauiContentPage<EditProfileViewModel>
{
	public EditProfilePage(EditProfileViewModel viewModel)
        : base(viewModel)
    {
        InitializeComponent();

        ViewModel.ViewManager = this;
    }

    public virtual void UpdateTitle()
    {
        // Toolbar and title changes are posted to the main thread so callers on any thread can use
        // this.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            this.ToolbarItems.Add(new ToolbarItem { Text = LanvaNix.Resources.Strings.AppRes.Save,  Command = this.ViewModel.SaveTeamCommand });
            Title = LanvaNix.Resources.Strings.AppRes.EditProfile;
        });
    }

    private GenderSelectionBottomSheet? _genderSelectionBottomSheet;

    public virtual void ShowGenericBottomSheetView()
    {
        // Each show creates a new sheet and keeps it in the field so the dismiss method can close
        // that same instance.
        _genderSelectionBottomSheet = new GenderSelectionBottomSheet();
        this.BottomSheetsService.Show(_genderSelectionBottomSheet);
    }

    public virtual void DismissGenericBottomSheetView()
    {
        // Expects ShowGenericBottomSheetView to have run first, since the field starts null.
        this.BottomSheetsService.Close(_genderSelectionBottomSheet!);
    }
}
