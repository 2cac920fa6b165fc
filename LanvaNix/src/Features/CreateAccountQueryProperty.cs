/*
 * Builds the navigation parameter dictionary that hands an EmailInfo to CreateAccountViewModel,
 * keyed by the property name its QueryProperty attribute matches. A null email yields null.
 */
using Microsoft.Extensions.DependencyInjection;
using LanvaNix.Resources.Strings;
using LanvaNix.Common;
using LanvaNix._Common.Cells;
using LanvaNix._Common;
using LanvaNix.ExtensionMethods;
using LanvaNix.ViewModels;

namespace LanvaNix.Features;

public partial class CreateAccountPage : MauiContentPage<CreateAccountViewModel>
{
}

public static class CreateAccountQueryProperty
{
	public static Dictionary<string, object?>? Create(EmailInfo? email) =>
		email is {} ? new() {
			{nameof(CreateAccountViewModel.EmailInfo), email},
		} : null;
}
