/*
 * Checks that a BottomSheet shown full and then closed raises two StateChanged events, Hidden to
 * FullExpanded and back to Hidden. It also checks that a close wait taken before Show stays
 * pending until Close completes it.
 */
using DevExpress.Maui.Controls;
using DevExpress.Maui.Controls.Internal;
using Xunit;

namespace LanvaNix.Tests.DevExpressControls;

public class BottomSheetTests
{
    [Fact]
    public void ShowAndCloseRaiseStateChangesAndCompleteTheCloseWait()
    {
        var sheet = new BottomSheet();
        var changes = new List<(BottomSheetState, BottomSheetState)>();
        sheet.StateChanged += (s, e) => changes.Add((e.OldValue, e.NewValue));
        // The wait is taken while the sheet is still hidden, and it must not complete on Show.
        var closed = sheet.WaitForCloseAsync();

        sheet.Show(BottomSheetState.FullExpanded);
        Assert.False(closed.IsCompleted);
        sheet.Close();

        Assert.Equal(BottomSheetState.Hidden, sheet.State);
        Assert.Equal(new[] { (BottomSheetState.Hidden, BottomSheetState.FullExpanded), (BottomSheetState.FullExpanded, BottomSheetState.Hidden) }, changes);
        Assert.True(closed.IsCompletedSuccessfully);
    }
}
