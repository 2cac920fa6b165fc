// Global using directives

global using System;
global using System.ComponentModel;
global using System.Diagnostics;
global using System.Linq;

global using Microsoft.Maui;
global using Microsoft.Maui.Controls;
global using Microsoft.Maui.Layouts;
global using Microsoft.Maui.Layouts.Logical;

global using Microsoft.Extensions.DependencyInjection;

global using LanvaNix.League;
global using LanvaNix.Services.Constants;
global using LanvaNix.Features.Roster.cells;
global using LanvaNix._Common;
global using LanvaNix._Common.Components;
global using LanvaNix._Common.Cells;
global using LanvaNix.Services.Models;
global using Font = Microsoft.Maui.Font;
global using Region = Microsoft.Maui.Controls.Region;

global using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

using LanvaNix.Services.Model;
using LanvaNix.Services.API.Authorization;

namespace LanvaNix.Features.Roster;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
	private readonly IImageResolver _imageResolver;
    private readonly AccessTokenManager _accessTokenManager;

    public RosterMemberDetailsPage(IImageResolver imageResolver, AccessTokenManager accessTokenManager)
    {
        InitializeComponent();

		_imageResolver = imageResolver;
		_accessTokenManager = accessTokenManager;

		// Runs after InitializeComponent so the header setup can use the elements and resources
		// loaded from XAML.
		SetupHeaderView();
    }

	/// <summary>
	/// Row shown in place of contact details when they are private: a fixed 35-high grid with a
	/// centred footnote label and a separator line at the bottom.
	/// </summary>
	private DataTemplate CreatePrivateContactInformationTemplate()
	{
		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				HeightRequest = 35
			};

			var label = new Label
			{
				Padding = new Thickness(16, 0),
				Text = "Contact information set to private",
				VerticalOptions = LayoutOptions.CenterAndExpand
			};

			// If the style key is found in neither resource dictionary, the label keeps its
			// default style.
			if(TryFindResource("FootnoteRegularSecondaryColor", out var style))
			{
				label.Style = style as Style;
			}

			grid.Children.Add(label);
			grid.Children.Add(new LineSeparatorComponent
			{
				VerticalOptions = LayoutOptions.End
			});

			return grid;
		});
	}

	/// <summary>
	/// Looks in the page's own resources first, then in the application's, so a page-level entry
	/// overrides an app-wide one with the same key.
	/// </summary>
	private bool TryFindResource(string key, out object? value)
	{
		if(Resources.TryGetValue(key, out value))
		{
			return true;
		}

		if(Application.Current is not null && Application.Current.Resources.TryGetValue(key, out value))
		{
			return true;
		}

		// Clears the out value so a failed lookup never passes back a partial result.
		value = null;
		return false;
	}
}
