/*
 * Builds the visual tree for one team-notifications toggle row in code: a themed card holding a
 * two-column grid with a fixed label and a switch bound to the row's item. Theme colours come from
 * application resources, looked up by key through GetResource.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LanvaNix._Common;
using LanvaNix._Common.Components;

namespace LanvaNix.Features.Settings;

public partial class TeamNotificationsPage : MauiContentPage<TeamNotificationsViewModel>
{
	private sealed partial class ToggleItemTemplate
	{
		internal object LoadDataTemplate()
		{
			var card = new CardViewComponent
			{
				Padding = new Thickness(16, 32, 16, 0)
			};
			// SetAppTheme applies the first value under the light theme and the second under dark.
			card.SetAppTheme<object>(CardViewComponent.CardBackgroundColorProperty, GetResource("White"), GetResource("Gray900"));

			var grid = new Grid
			{
				Margin = new Thickness(16, 12),
				ColumnDefinitions =
				{
					new ColumnDefinition(GridLength.Star),
					new ColumnDefinition(GridLength.Auto)
				}
			};

			var label = new Label
			{
				Text = "Team Notifications",
				FontSize = 17,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			label.SetAppTheme<object>(Label.TextColorProperty, GetResource("TextPrimaryLight"), GetResource("TextPrimaryDark"));
			grid.Children.Add(label);

			var toggle = new Switch();
			Grid.SetColumn(toggle, 1);
			// Bindings resolve against the inherited BindingContext; one-way here lets the item
			// control whether the switch is usable.
			toggle.SetBinding(VisualElement.IsEnabledProperty, new Binding(nameof(TeamNotificationsToggleItem.IsEnabled), BindingMode.OneWay));
			// Two-way, so flipping the switch writes back to NotificationsEnabled.
			toggle.SetBinding(Switch.IsToggledProperty, new Binding(nameof(TeamNotificationsToggleItem.NotificationsEnabled), BindingMode.TwoWay));
			grid.Children.Add(toggle);

			card.CardContent.Add(grid);
			return card;
		}

		private static object GetResource(string key)
		{
			// Yields null when there is no current application or the key is absent, instead of
			// throwing.
			if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value))
			{
				return value;
			}
			return null;
		}
	}
}
