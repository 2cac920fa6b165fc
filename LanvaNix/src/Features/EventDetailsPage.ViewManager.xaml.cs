using LanvaNix._Common;
using LanvaNix.Features.Registrations;
using LanvaNix.Features.Stats;
using LanvaNix.Features.Stats.Cells;
using LanvaNix.Features.Stats.Helpers;
using LanvaNix.Services;

namespace LanvaNix.Features;

public interface IEventDetailsViewManager
{
#if false // implemented only by the left-out stat-header code below
    bool IsScrollEnabled { set; get; }
#endif
    // Called by EventDetailsViewModel when its tabs change; EventDetailsPage.xaml.cs implements it.
    void SetTabViewHeaderPanelItemSpacing(int tabItemsCount);
}

#if false // another page's stat-header code: TabbedViewManager, IndividualViewManager, stat leader lines, StyleManager and RoundPlusPadding exist in none of this app's files
public partial class EventDetailsPage : MauiContentPage<EventDetailsViewModel>, IEventDetailsViewManager
{
	public bool IsScrollEnabled
	{
		set
		{
			TabbedViewManager.IsScrollEnabled = value;
			IndividualViewManager.IsScrollEnabled = value;
		}
		// Reads only the tabbed view; this matches the individual view as long as both are set
		// through this property.
		get => TabbedViewManager.IsScrollEnabled;
	}

	static DataTemplate TeamStatHeaderTemplate => new(() => new TeamStatHeaderCell());

	private void CreateHeader(Components.IStatLeaderLineProvider item, VerticalStackLayout headerLayout, string[] headerButtons, Grid columnLayout)
	{
		var headerGrid = new TeamStatHeaderCell();
		headerGrid.PersonnelClicked += OnPersonnelClicked;
		headerGrid.LeftButtonClicked += OnLeftButtonClicked;
		headerGrid.RightButtonClicked += OnRightButtonClicked;

		if (item is Components.IStatLineProvider columnGroupedStatLine)
		{
			var firstLine = columnGroupedStatLine.StatLines.FirstOrDefault();

			// Labels come from the first stat line only, so every line in the group is expected to
			// show the same columns.
			if (firstLine != null)
			foreach (var stat in firstLine.ShownStatLineItems)
			{
				AddHeaderToGrid(stat.Column, item, columnLayout, stat.Value.Description);
			}

			headerGrid.HeaderStackLayout = columnLayout;
			headerGrid.HeaderDisplayStackLayout.Children.Add(headerGrid.HeaderStackLayout);
		}

		headerLayout.Add(headerGrid);
	}
    
	private void AddHeaderToGrid(int column, Components.IStatLeaderLineProvider item, Grid columnLayout, string text)
	{
		// The cast to object forces a reference comparison, so only the exact line that is
		// currently selected gets the lighter text colour.
		var color = item == (object)ViewModel.CurrentStatsLine ? Theme.Colors.TextLightest : Theme.Colors.SecondaryDark;
		AddHeaderToGrid(column, text, columnLayout, color);
	}
	static void AddHeaderToGrid(int column, string text, Grid columnLayout, Color textColor)
	{
		var label = new Label
		{
			Text = text.Trim(),
			VerticalOptions = LayoutOptions.Center,
			Style = PageResources[StyleManager.XMedium_Bold_Dark_Muted_Style] as Style,
			TextColor = textColor,
		};
		RoundPlusPadding roundPlusPadding;
		roundPlusPadding = new RoundPlusPadding
		{
			VerticalOptions = LayoutOptions.Start,
			HorizontalOptions = LayoutOptions.Start,
			Content = label,
		};
		// The personnel column is left-aligned at its own width; stat columns are right-aligned so
		// figures line up.
		if (column == StatLine.PersonnelHeaderIndex)
		{
			label.HorizontalOptions = LayoutOptions.Start;
			roundPlusPadding.WidthRequest = StatCell.PersonnelWidth;
		}
		else
		{
			label.HorizontalOptions = LayoutOptions.End;
			roundPlusPadding.WidthRequest = StatCell.StatWidth;
		}
		columnLayout.Add(roundPlusPadding, column);
	}
}
#endif
