/*
 * Wraps `NavigationManager.Instance` with fire-and-forget and awaitable calls for forward
 * navigation, going back and resetting to the root. Known top-level routes are rewritten into an
 * absolute form with a "//" prefix before being passed on.
 */
using System;
using LanvaNix.ExtensionMethods;
using LanvaNix.Library.Maui;
using AsyncAwaitBestPractices;
using LanvaNix.Common;

namespace LanvaNix._Common.Utils;

public static class Navigation
{
	public const string BackwardsNavigationString = "..";
	public const string DoubleBackwardsNavigationString = "../../";

	public static void NavigateTo(string route, Dictionary<string, object> parameters = null, bool concatRoute = true)
	{
		// `SafeFireAndForget` starts the navigation without awaiting it, so the caller continues
		// immediately and exceptions never reach it.
		NavigateToAsync(route, parameters, concatRoute).SafeFireAndForget();
	}

	public static Task NavigateToAsync(string route, Dictionary<string, object> parameters = null, bool concatRoute = true)
	{
		// This hook always returns false, so every call continues to normal routing.
		if (NavigateToAlternativeRouteIfNeeded(route, parameters))
		{
			return Task.CompletedTask;
		}

		// A route equal, ignoring case, to one of the seven top-level routes gets a "//" prefix,
		// so a value "chats" would become "//chats". With `concatRoute` false, the route is passed
		// unchanged.
		if (concatRoute)
		{
			if (route.EqualsIgnoreCase(Routes.Instance.RootPageRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.MainPageRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.TeamListRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.SchedulesRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.ChatsRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.AccountRoute) ||
				route.EqualsIgnoreCase(Routes.Instance.LoginPageRoute))
			{
				route = $"//{route}";
			}
		}

		return NavigationManager.Instance.GoToAsync(route, parameters);
	}

	public static bool NavigateToAlternativeRouteIfNeeded(string route, Dictionary<string, object> parameters)
	{
		return false;
	}

	/// <summary>
	/// `backRoute` defaults to ".."; passing `DoubleBackwardsNavigationString` sends "../../"
	/// instead.
	/// </summary>
	public static void NavigateBack(Dictionary<string, object> parameters = null, string backRoute = BackwardsNavigationString)
	{
		NavigationManager.Instance.GoTo(backRoute, parameters);
	}

	public static Task NavigateBackAsync(Dictionary<string, object> parameters = null, string backRoute = BackwardsNavigationString)
	{
		return NavigationManager.Instance.GoToAsync(backRoute, parameters);
	}

	public static void RemoveNavigationBackStack()
	{
		NavigationManager.Instance.GoToRoot();
	}

	public static async Task RemoveNavigationBackStackAsync()
	{
		await NavigationManager.Instance.GoToRootAsync();
	}
}
