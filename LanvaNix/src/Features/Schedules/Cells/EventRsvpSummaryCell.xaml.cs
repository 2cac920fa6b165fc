/*
 * Shows an event's RSVP summary. When the binding context is an EventRsvpSummaryViewItem, the cell
 * gives it a redraw callback and draws the current counts at once. Each of three tab buttons
 * recolors the buttons, slides a highlight box under itself and asks the view item to load RSVPs
 * for players, staff or, with a null role, everyone.
 */
using Microsoft.Maui.Controls.Shapes;
using LanvaNix.Library.Exceptions;

namespace LanvaNix.Features.Schedules.Cells;

public partial class EventRsvpSummaryCell : ContentView
{
    protected EventRsvpSummaryViewItem vm;

    public EventRsvpSummaryCell()
    {
        InitializeComponent();
        vm = BindingContext as EventRsvpSummaryViewItem;
    }

    public virtual void UpdateRsvpCircleDrawable(int total, int yes, int maybe, int no, int noResponse)
    {
        RsvpCircleDrawable.Total = total;
        RsvpCircleDrawable.Yes = yes;
        RsvpCircleDrawable.No = no;
        RsvpCircleDrawable.Maybe = maybe;
        RsvpCircleDrawable.NoResponse = noResponse;
        graphics.Invalidate();
    }
    
    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        vm = BindingContext as EventRsvpSummaryViewItem;
        if (vm != null)
        {
            // Lets the view item push later count changes; a new binding context replaces the
            // callback.
            vm.UpdateRsvpCircleDrawable = UpdateRsvpCircleDrawable;
            UpdateRsvpCircleDrawable(vm.Total, vm.YesCount, vm.MaybeCount, vm.NoCount, vm.NoResponseCount);
        }
    }

    void PlayersBtnClicked(object sender, System.EventArgs e)
    {
        HandleButtonClick(playersBtn, 0,RosterRole.Player);
    }

    void StaffBtnClicked(object sender, System.EventArgs e)
    {
        // One box width plus both horizontal margins, e.g. width 100 with margins of 5 each gives
        // 110.
        HandleButtonClick(staffBtn, bgSelectionBox.Width + bgSelectionBox.Margin.Left + bgSelectionBox.Margin.Right,RosterRole.Staff);
    }

    void AllBtnClicked(object sender, System.EventArgs e)
    {
        // Twice the staff offset, 220 in that example.
        HandleButtonClick(allBtn, 2 * bgSelectionBox.Width + (2 * bgSelectionBox.Margin.Left) + (2 * bgSelectionBox.Margin.Right),null);
    }

    private void HandleButtonClick(Button activeButton, double translateToX, RosterRole? role)
    {
        if (activeButton == null || bgSelectionBox == null || vm == null)
        {
            // Reached, for example, by a click before the binding context is a view item.
            throw new UserFriendlyException("Unable to switch Rsvps", "Sorry, there was an issue switching rsvp selection." );
        }
        playersBtn.TextColor = activeButton == playersBtn ? Colors.White : Colors.Black;
        staffBtn.TextColor = activeButton == staffBtn ? Colors.White : Colors.Black;
        allBtn.TextColor = activeButton == allBtn ? Colors.White : Colors.Black;

        // The slide is not awaited, so loading RSVPs does not wait for the 300 ms animation.
        Task.Run(async () => await bgSelectionBox.TranslateTo(translateToX, 0, 300, Easing.Linear));
        vm?.LoadRsvpsItemsAction.Invoke(role);
    }
}
