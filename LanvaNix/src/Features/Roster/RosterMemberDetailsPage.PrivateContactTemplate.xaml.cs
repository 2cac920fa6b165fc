// Global using directives (file-local here: as global ones they reached every file of the app)

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

using Microsoft.Extensions.DependencyInjection;

using LanvaNix.Features.Roster.cells;
using LanvaNix._Common;
using LanvaNix._Common.Components;
using LanvaNix._Common.Cells;
using LanvaNix.Services.Models;
using Font = Microsoft.Maui.Font;
using Region = Microsoft.Maui.Controls.Region;

using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;

using LanvaNix.Services.Model;
using LanvaNix.Services.API.Authorization;

namespace LanvaNix.Features.Roster;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RosterMemberDetailsPage : MauiContentPage<RosterMemberDetailsViewModel>
{
#if false // repeat of the constructor in RosterMemberDetailsPage.xaml.cs (the one the container calls), with the two fields only it sets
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
#endif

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
