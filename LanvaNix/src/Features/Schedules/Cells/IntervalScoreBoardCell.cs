using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;
namespace LanvaNix.Features.Schedules.Cells;

public partial class IntervalScoreBoardCell : ContentView
{
    /// <summary>
    /// Null when the binding context is not an IntervalScoreBoardViewItem.
    /// </summary>
    protected virtual IntervalScoreBoardViewItem ViewItem => BindingContext as IntervalScoreBoardViewItem;

    public IntervalScoreBoardCell ()
    {
        InitializeComponent ();
    }

    protected override void OnBindingContextChanged ()
    {
        base.OnBindingContextChanged ();
        // Span is the column count of the vertical grid, so one row holds every period score; an
        // empty or missing list falls back to one.
        if (ViewItem is IntervalScoreBoardViewItem)
            gridLayout.Span = System.Math.Max (1, ViewItem?.IntervalScoreList?.Count ?? 0);
    }
}
