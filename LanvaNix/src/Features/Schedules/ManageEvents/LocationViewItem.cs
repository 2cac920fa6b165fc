/*
 * Row models for the location list: a title-only header and location rows exposing a title and
 * address, where venue rows read both from the wrapped Venue and fall back to AppRes.Empty.
 */
using System.Diagnostics.CodeAnalysis;
using LanvaNix.ExtensionMethods;
using LanvaNix.Resources.Strings;
using LanvaNix.Services.Models;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix.Features.Schedules.ManageEvents;

public class LocationHeaderViewItem : ViewItem
{
	public string Title { get; set; }
}

public class LocationViewItem<T> : ViewItem<T>, ILocationData
{
	/// <summary>
	/// Get-only with no value, so these return null unless a subclass overrides them.
	/// </summary>
	[NotNull]
	public virtual string Title { get; }

	[NotNull]
	public virtual string Address { get; }
}

public class SELocationsViewItem : LocationViewItem<Venue>
{
	[NotNull]
	public override string Title => this.Value?.Name ?? AppRes.Empty;

	[NotNull]
	public override string Address => this.Value?.Address?.ShortAddress() ?? AppRes.Empty;
}
