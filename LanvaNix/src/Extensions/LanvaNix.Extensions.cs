/*
 * Extension helpers for URLs, person names, ad placement in view item lists and conversions
 * between Unix seconds, API date strings and local DateTime values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvaNix._Common.Cells.Models;
using LanvaNix.Services.Auth.Models;
using LanvaNix.Services.Models;


namespace LanvaNix.Extensions;

public static class UrlExtensions
{
    public static bool IsValidUrl(this string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return false;

        // Only absolute URIs pass, so a relative path such as "/home" returns false.
        return Uri.TryCreate(url, UriKind.Absolute, out _);
    }

    public static string GetDomainFromUrl(this string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return string.Empty;

        try
        {
            var uri = new Uri(url);
            var domain = uri.Host;
            
            if (!uri.IsDefaultPort)
            {
                domain += $":{uri.Port}";
            }
            
            return domain;
        }
        catch (Exception _)
        {
            // If URL parsing fails, return the original URL
            return url;
        }
    }

    public static string GetPathFromUrl(this string url)
    {
        if (string.IsNullOrWhiteSpace(url))
            return string.Empty;

        // Unlike GetDomainFromUrl there is no catch, so a relative or malformed URL throws here.
        var uri = new Uri(url);

        var protocolAndDomain = uri.Scheme + "://" + uri.Host;
        if (!uri.IsDefaultPort)
        {
            protocolAndDomain += $":{uri.Port}";
        }

        // Remove the query string from the URL
        return protocolAndDomain + uri.AbsolutePath;
    }
}

public static class UserExtensions
{
    /// <summary>
    /// Returns null when the user, the list or a primary entry is missing.
    /// </summary>
    public static string? GetPrimaryEmailAddress(this OAuthUser user) => user?.EmailAddresses?.FirstOrDefault(email => email?.IsPrimary == true)?.Address?.Trim();

    public static string GetFullName(this OAuthUser user)
    {
        var parts = new List<string>();

        // Blank names are skipped so no stray spaces appear; a null user throws.
        if (!string.IsNullOrWhiteSpace(user.FirstName))
            parts.Add(user.FirstName);

        if (!string.IsNullOrWhiteSpace(user.LastName))
            parts.Add(user.LastName);

        return string.Join(" ", parts.ToArray());
    }

    public static string ProgramSeasonPlayerStatName(this ProgramSeasonPlayerStat persona)
    {
        var parts = new List<string>();

        if (!string.IsNullOrWhiteSpace(persona.FirstName))
            parts.Add(persona.FirstName);

        if (!string.IsNullOrWhiteSpace(persona.LastName))
            parts.Add(persona.LastName);

        return string.Join(" ", parts);
    }

    public static string SeasonedRosteredMemberName(this SeasonedRosteredMember persona)
    {
        var parts = new List<string>();

        if (!string.IsNullOrWhiteSpace(persona.FirstName))
            parts.Add(persona.FirstName);

        if (!string.IsNullOrWhiteSpace(persona.LastName))
            parts.Add(persona.LastName);

        return string.Join(" ", parts);
    }
}

public static class ViewItemCollectionExtensions
{
    public static bool CanAddAds<TViewItemType>(this ICollection<ViewItem> list, bool appAdsEnabled)
    {
        // True only when ads are enabled, the list is non-empty and it holds no item of
        // TViewItemType yet.
        return appAdsEnabled && (list?.Count ?? 0) > 0 && !list!.Any(x => x is TViewItemType);
    }

    public static bool CanAddSponsorAds(this ICollection<ViewItem> list, bool appAdsEnabled, bool appSponsorAdsEnabled)
    {
        // Requires the sponsor flag as well as the general ad flag.
        return appSponsorAdsEnabled && list.CanAddAds<SponsorAdViewItem>(appAdsEnabled);
    }
}

public static class DateTimeUtil
{
    public static DateTimeOffset UnixSecondsToDateTime(this long seconds)
    {
        return DateTimeOffset.FromUnixTimeSeconds(seconds);
    }

    public static string DateTimeToApiString(this DateTime dateTime) => dateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");

    public static DateTime? ApiStringToLocalDateTime(this string? value)
    {
        if (DateTime.TryParse(value, out var dateTime))
        {
            // ToLocalTime treats Unspecified values as UTC; values already Local are unchanged.
            return dateTime.ToLocalTime();
        }
        return null;
    }
}
