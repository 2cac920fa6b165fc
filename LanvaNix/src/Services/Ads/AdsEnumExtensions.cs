/*
 * Builds the string key-value targeting data attached to ad requests. Each enum's Key extension
 * maps a value to a fixed string, used both as dictionary keys (the Category keys) and as stored
 * values. ExtractAdvertiserDataAsync is the main entry point. It starts from the screen derived
 * from an EventCategory and, only for an authenticated user, adds the role, profile count, age,
 * gender, team-derived sports and roster flags, and household type, each fetched through services
 * obtained from Locator. EventTimeFrameData separately builds a one-entry dictionary describing
 * when an event starts relative to the current UTC day.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Services.Ads;

public static class AdsEnumExtensions
{
    /// <summary>
    /// Each Key overload throws ArgumentOutOfRangeException for a value without a case, such as an
    /// integer cast to the enum, so adding an enum member needs a matching case in its map.
    /// </summary>
    public static string Key(this Category category) =>
        category switch
        {
            Category.Age => "Y8EVS",
            Category.Gender => "uUQjc",
            Category.Household => "MYOJ8",
            Category.NumberOfProfiles => "WeFGa",
            Category.OnRoster => "iOmk",
            Category.Roles => "qNSKj",
            Category.Screen => "roY3R",
            Category.Sports => "LO4ya",
            Category.Timeframe => "0yWZx",
            _ => throw new ArgumentOutOfRangeException()
        };

    public static string Key(this Timeframe timeframe) =>
        timeframe switch
        {
            Timeframe.PreGameDay => "wboDy",
            Timeframe.GameDay => "ZZpto",
            Timeframe.PostGameDay => "nbXLC",
            Timeframe.PreEventDay => "ONmcV",
            Timeframe.EventDay => "1WVff",
            Timeframe.PostEventDay => "1Bdus",
            _ => throw new ArgumentOutOfRangeException()
        };

    public static string Key(this Role role) =>
        role switch
        {
            Role.OrgAdmin => "mVQej",
            Role.Coach => "nCL8c",
            _ => throw new ArgumentOutOfRangeException()
        };

    public static string Key(this Household household) =>
        household switch
        {
            Household.Sole => "qB8Tc",
            Household.Guardian => "raz5X",
            Household.CoGuardian => "wL1L0",
            _ => throw new ArgumentOutOfRangeException()
        };

    public static string Key(this Gender gender) =>
        gender switch
        {
            Gender.Male => "nKkIl",
            Gender.Female => "0Q2DQ",
            Gender.Unspecified => "VLYFA",
            _ => throw new ArgumentOutOfRangeException()
        };

    /// <summary>
    /// Unlike the other maps, screen keys are readable page names, and they become the values
    /// stored under the Screen category.
    /// </summary>
    public static string Key(this Screen screen) =>
        screen switch
        {
            Screen.Roster => "Roster_Page",
            Screen.TeamsList => "Teams_List",
            Screen.Quaneno => "Offer_Detail",
            Screen.GameDetails => "Game_Details",
            Screen.EventDetails => "Event_Details",
            Screen.TeamDetails => "Team_Page",
            Screen.Stat => "Stats_Page",
            Screen.Standings => "Standings_Page",
            Screen.Chat => "Team_Chat",
            Screen.LaunchAd => "Launch_Ad",
            Screen.ChatList => "Chat_List",
            _ => throw new ArgumentOutOfRangeException()
        };
    /// <summary>
    /// Entries are written only when their source data exists, so callers must not assume every
    /// category key is present. For an authenticated user, Screen, Roles, OnRoster and Household
    /// are always written, possibly as empty strings.
    /// </summary>
    public static async Task<Dictionary<string, string>> ExtractAdvertiserDataAsync(this EventCategory category)
    {
        var authenticationService = Locator.GetService<AuthenticationService>();

        var dictionary = new Dictionary<string, string>
        {
            { Category.Screen.Key(), ConvertCategoryToScreen(category) ?? string.Empty }
        };

        // Early return if the user is not authenticated
        if (!await authenticationService?.IsAuthenticatedAsync())
        {
            // Unauthenticated users get only the Screen entry.
            return dictionary;
        }

        // Fetch authenticated user's permissions
        var authenticatedUserPermission = await authenticationService.GetUserPermissionAsync();
        // Any organization with IsOrgAdmin set marks the user as an admin. Missing permissions or
        // organizations count as not admin.
        var isUserOrgAdmin = authenticatedUserPermission?.OrganizationPermissions?.Any(x => x.IsOrgAdmin) ?? false;

        dictionary[Category.Roles.Key()] = isUserOrgAdmin ? Role.OrgAdmin.Key() : string.Empty;

        var personas = await authenticationService.GetAuthenticatedUserPersonasAsync();
        if (personas?.Count > 0)
        {
            // Only a positive count is written, so an empty or null persona list leaves the key
            // out.
            dictionary[Category.NumberOfProfiles.Key()] = personas.Count.ToString();
        }

        var selfPersona = await authenticationService.GetUserSelfPersonaAsync();

        // With a self persona, Gender is always written, because ConvertStringToGender maps
        // anything other than male or female to Unspecified.
        if (selfPersona != null)
        {
            // Parse the DateOfBirth of the user's persona and calculate the age
            if (DateTime.TryParse(selfPersona.DateOfBirth, out DateTime dob))
            {
                // Age is added only when DateOfBirth parses. An unparseable or null string leaves
                // the key out instead of failing.
                dictionary[Category.Age.Key()] = dob.CalculateAge().ToString();
            }

            // Convert the Gender string to expected key.

            dictionary[Category.Gender.Key()] = ConvertStringToGender(selfPersona.Gender)?.Key() ?? Gender.Unspecified.Key();
        }

        // Extract team-based data asynchronously
        var teamData = await ExtractTeamBasedDataAsync();

        // Merge results
        MergeDictionaries(dictionary, teamData);

        // ExtractHouseholdDataAsync returns an empty string when there are no profiles, so the
        // Household key is still present.
        dictionary[Category.Household.Key()] = await ExtractHouseholdDataAsync() ?? string.Empty;

        return dictionary;
    }

    /// <summary>
    /// The event counts as today when its start has the same year, month and day as the current UTC
    /// date. Later starts give the pre-day key and earlier ones the post-day key. The Event type
    /// picks the event variants, and every other type uses the game variants. Example: an Event
    /// starting tomorrow gives PreEventDay, and a game that started yesterday gives PostGameDay.
    /// </summary>
    public static Dictionary<string, string> EventTimeFrameData(Models.Event @event)
    {
        var dictionary = new Dictionary<string, string>();

        string timeframeString = string.Empty;

        var eventType = @event.GetEventType();

        // 1. Determine if the event is within the current day
        if (@event.StartDateTime != null && @event.StartDateTime.Value.Year == DateTime.UtcNow.Year && @event.StartDateTime.Value.Month == DateTime.UtcNow.Month && @event.StartDateTime.Value.Day == DateTime.UtcNow.Day)
        {
            timeframeString = eventType == EventType.Event ? Timeframe.EventDay.Key() : Timeframe.GameDay.Key();
        }
        // 2. If not within the current day, determine if the event is upcoming or past.
        else if (DateTime.UtcNow < @event.StartDateTime)
        {
            timeframeString = eventType == EventType.Event ? Timeframe.PreEventDay.Key() : Timeframe.PreGameDay.Key();
        }
        else if (@event.StartDateTime != null)
        {
            timeframeString = eventType == EventType.Event ? Timeframe.PostEventDay.Key() : Timeframe.PostGameDay.Key();
        }

        // With a null StartDateTime no branch matches, because the lifted comparison with null is
        // false, so the Timeframe key is added with an empty value.
        dictionary.Add(Category.Timeframe.Key(), timeframeString);

        return dictionary;
    }

    /// <summary>
    /// Listed categories map to page-name keys. Any other category falls back to the enum member's
    /// name, so the result is never null.
    /// </summary>
    static string? ConvertCategoryToScreen(EventCategory category)
    {
        return category switch
        {
            EventCategory.Roster => Screen.Roster.Key(),
            EventCategory.TeamsList => Screen.TeamsList.Key(),
            EventCategory.GameDetails => Screen.GameDetails.Key(),
            EventCategory.EventDetails => Screen.EventDetails.Key(),
            EventCategory.TeamDetails => Screen.TeamDetails.Key(),
            EventCategory.Stat => Screen.Stat.Key(),
            EventCategory.Standings => Screen.Standings.Key(),
            EventCategory.ChatList => Screen.ChatList.Key(),
            EventCategory.Chat => Screen.Chat.Key(),
            EventCategory.LaunchAd => Screen.LaunchAd.Key(),
            _ => category.ToString()
        };
    }

    /// <summary>
    /// The comparison is case-insensitive. Null input also gives Unspecified, because the
    /// null-conditional ToLower yields null and falls to the discard case.
    /// </summary>
    static Gender? ConvertStringToGender(string genderString)
    {
        return genderString?.ToLower() switch
        {
            "male" => Gender.Male,
            "female" => Gender.Female,
            _ => Gender.Unspecified,
        };
    }

    static void MergeDictionaries(Dictionary<string, string> mainDict, Dictionary<string, string> secondaryDict)
    {
        foreach (var item in secondaryDict)
        {
            // Indexer assignment lets a secondary value replace an existing entry with the same
            // key, where Add would throw.
            mainDict[item.Key] = item.Value;
        }
    }

    static async Task<Dictionary<string, string>> ExtractTeamBasedDataAsync()
    {
        var dictionary = new Dictionary<string, string>();

        var teamCacheService = Locator.GetService<TeamCacheService>();

        string sportsString = string.Empty;
        var onRoster = false;

        var teamCache = await teamCacheService.GetAllTeamsAsync();

        // Sports from all cached teams are collected with blank ones dropped and duplicates
        // removed. Example: teams with Soccer, Soccer and Hockey give "Soccer,Hockey". A null
        // cache yields an empty list.
        var sports = teamCache?.Values?.Where(x => !string.IsNullOrWhiteSpace(x.Sport)).Select(x => x.Sport).Distinct().ToList() ?? new List<string>();
        sportsString = string.Join(",", sports);

        onRoster = teamCache?.Values?.Any(x => x.IsRostered) == true;

        // The Sports key is left out when no team has a sport.
        if (!string.IsNullOrEmpty(sportsString))
        {
            dictionary[Category.Sports.Key()] = sportsString;
        }

        // OnRoster is always written: "1" when any cached team is rostered, and "0" otherwise,
        // including when the cache is null.
        dictionary[Category.OnRoster.Key()] = onRoster ? "1": "0";

        return dictionary;
    }

    /// <summary>
    /// Classifies the household from the persona list. No profiles gives an empty string and
    /// exactly one gives Sole. With several, it is Guardian when the profile typed self (compared
    /// case-insensitively) has the same user Id as the authenticated self persona. Otherwise it is
    /// CoGuardian, including when either user is missing.
    /// </summary>
    static async Task<string> ExtractHouseholdDataAsync()
    {
        var authenticationService = Locator.GetService<AuthenticationService>();

        var allProfiles = await authenticationService.GetAuthenticatedUserPersonasAsync();
        var authenticatedUserPersona = await authenticationService.GetUserSelfPersonaAsync();

        var noProfiles = allProfiles == null || allProfiles.Count == 0;
        if (noProfiles)
        {
            return string.Empty;
        }

        var isSole = allProfiles.Count == 1;
        if (isSole)
        {
            return Household.Sole.Key();
        }

        var isSelfMatched = false;
        var selfProfile = allProfiles.FirstOrDefault(x => x.Type.EqualsIgnoreCase("self"));
        if (selfProfile?.User != null && authenticatedUserPersona?.User != null)
        {
            if (selfProfile.User.Id == authenticatedUserPersona.User.Id)
            {
                isSelfMatched = true;
            }
        }

        return isSelfMatched	 ? Household.Guardian.Key() : Household.CoGuardian.Key();
    }
}
