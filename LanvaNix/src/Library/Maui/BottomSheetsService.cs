/*
 * Shows and closes DevExpress bottom sheets over the current Shell page. A shown sheet shares that
 * page's binding context, and both the show and close calls are posted to the main thread.
 */
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Components;
using DevExpress.Maui.Controls;

namespace LanvaNix.Library.Maui;

public sealed class BottomSheetsService : IBottomSheetsService
{
    public void Show(BaseDXBottomSheet bottomSheet)
    {
        var currentPage = Shell.Current.CurrentPage;
        
        bottomSheet.BindingContext = currentPage.BindingContext;
        MainThread.BeginInvokeOnMainThread(() => bottomSheet.Show(BottomSheetState.FullExpanded, currentPage));
    }

    public void Close(BaseDXBottomSheet bottomSheet)
    {
        // A null sheet, or one that is already hidden, is ignored.
        if (bottomSheet != null && bottomSheet.State != BottomSheetState.Hidden)
            MainThread.BeginInvokeOnMainThread(() => bottomSheet.Close());
    }
}
