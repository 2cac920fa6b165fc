/*
 * Builds the list template that renders each ad entry on the team details page as an AdCell,
 * binding its unit id, dimensions, loading state and ad manager to the item's properties.
 */
using LanvaNix._Common;
using LanvaNix._Common.Cells;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Maui.Layouts;
using Mopups.Services;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Platforms.Delegates;
using LanvaNix._Common.Cells.Constants;
using LanvaNix._Common.Cells.Items;
using LanvaNix.Platforms.Helpers;
using LanvaNix.Platforms.Views;

namespace LanvaNix.Features
{
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Controls.Shapes;
	using Microsoft.Maui.Controls.Xaml;
	using Microsoft.Maui.Graphics;

	public partial class TeamDetailsPage : MauiContentPage<TeamDetailsViewModel>
	{
		private static DataTemplate CreateAdItemTemplate()
		{
			// The factory runs each time the template creates content, so every ad slot gets its
			// own AdCell.
			return new DataTemplate(() =>
			{
				var adCell = new AdCell();
				adCell.SetBinding(AdCell.AdUnitIdProperty, nameof(AdViewItem.UnitId));
				// Ad size is set once rather than bound, so it is the same for every item.
				adCell.SetValue(AdCell.AdSizeProperty, MauiAdSize.MediumRectangle);
				adCell.SetBinding(AdCell.AdWidthProperty, nameof(AdViewItem.Width));
				adCell.SetBinding(AdCell.AdHeightProperty, nameof(AdViewItem.Height));
				adCell.SetBinding(AdCell.IsLoadingProperty, nameof(AdViewItem.IsLoading));
				adCell.SetBinding(AdCell.AdManagerProperty, nameof(AdViewItem.AdManager));
				// Binding to "." passes the whole bound item to the cell, not just one property.
				adCell.SetBinding(AdCell.ViewItemProperty, ".");
				return adCell;
			});
		}
	}
}
