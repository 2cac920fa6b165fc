/*
 * Code-behind for a schedule cell that runs the Action bound as its DXButton's CommandParameter
 * when the button is clicked.
 */
using LanvaNix._Common.Components;
using DevExpress.Maui.Core;

namespace LanvaNix.Features.Schedules.Cells;
using Microsoft.Maui.Controls;
using System;


public partial class SEPlayVideoButtonCell : ContentView
{
	public SEPlayVideoButtonCell()
	{
		InitializeComponent();
	}
    
    void VideoStatusButtonClicked(object sender, EventArgs args)
    {
        var button = sender as DXButton;
        if (button is null)
        {
            return;
        }

        // A parameter that isn't an Action, or is missing, makes the click do nothing.
        var action = button.CommandParameter as Action;
        if (action is null)
        {
            return;
        }

        action();
        

    }

}
