/*
 * Keeps a per-user list of venues in the local blob cache and passes remote calls through to the
 * location provider. The creation methods call the provider, then hand the result to
 * SaveLocationInCacheAsync without awaiting it. That method reads the cached list through
 * GetCachedVenuesAsync, replaces or appends the venue, and writes the list back through
 * UpdateCachedVenuesAsync. Both cache accessors build their key from the authenticated user, so
 * with no signed-in user a read yields an empty list and a write is skipped.
 */
using Akavache;
using AsyncAwaitBestPractices;
using System.Reactive.Linq;
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Models;

namespace LanvaNix.Services;

public class LocationService
{
    /// <summary>
    /// Prefix of the cache key; the user's Uuid is appended after a hyphen, so Uuid "abc" reads and
    /// writes the entry "LocalVenuesByUserKey-abc".
    /// </summary>
    public const string LocalVenuesByUserKey = "LocalVenuesByUserKey";

    protected IBlobCache LocalCache { get; }
    protected SELocationRefitProviderServices LocationProvider { get; }
    protected AuthenticationService AuthenticationService { get; }

    public LocationService(
        IBlobCache localCache,
        SELocationRefitProviderServices locationProvider,
        AuthenticationService authenticationService)
    {
        LocalCache = localCache ?? throw new ArgumentNullException(nameof(localCache));
        LocationProvider = locationProvider ?? throw new ArgumentNullException(nameof(locationProvider));
        AuthenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
    }

    /// <summary>
    /// Passes one page through to the provider, whose own default page size of 100 applies; nothing
    /// here touches the cache.
    /// </summary>
    public virtual async Task<BaseResponse<List<Venue>>> GetOrganizationLocationsPageAsync(int orgId, int page)
    {
        return await LocationProvider.GetVenuesAsync(orgId, page);
    }

    public virtual async Task<List<Venue>> GetCachedVenuesAsync()
    {
        var venues = new List<Venue>();

        try
        {
            var user = await AuthenticationService.GetAuthenticatedUserAsync();
            if (user != null)
            {
                var key = $"{LocalVenuesByUserKey}-{user.Uuid}";
                try
                {
                    // A missing key or a failed read lands in the inner catch, so the caller still
                    // gets the empty list created above.
                    var locations = await LocalCache.GetObject<List<Venue>>(key);
                    venues = locations ?? new List<Venue>();
                }
                catch (Exception ex)
                {
                    ex.ReportNonFatalException();
                }
            }
        }
        catch (Exception ex)
        {
			ex.ReportNonFatalException();
        }

        return venues;
    }

	public virtual async Task UpdateCachedVenuesAsync(List<Venue> venues)
	{
		try
		{
			var user = await AuthenticationService.GetAuthenticatedUserAsync();
			if (user != null)
			{
				var key = $"{LocalVenuesByUserKey}-{user.Uuid}";
				// Overwrites the whole list for this user; callers that want to keep existing
				// entries must merge first, as SaveLocationInCacheAsync does.
				await LocalCache.InsertObject(key, venues);
			}
		}
		catch (Exception ex)
		{
			ex.ReportNonFatalException();
		}
	}

	public virtual async Task SaveLocationInCacheAsync(Venue venue)
    {
        if(venue is null)
            return;  

        try
        {
            var cachedVenues = await GetCachedVenuesAsync();

            // Edit
            if (venue.Id is not 0)
            {
                // Id 0 counts as a not-yet-saved venue and is only appended; any other Id first
                // drops every cached entry with that Id, so a venue with Id 7 that was cached
                // twice ends up once, at the end of the list.
                cachedVenues.RemoveAll(x => x.Id == venue.Id);
            }

            // Create
            cachedVenues.Add(venue);

            // Save
            await UpdateCachedVenuesAsync(cachedVenues);
        }
        catch (Exception ex)
        {
			ex.ReportNonFatalException();
		}
    }

    public virtual async Task<List<SubVenue>> GetSubVenuesAsync(int venueId)
    {
        var subVenues = new List<SubVenue>();

        try
        {
            var response = await LocationProvider.GetSubVenuesAsync(venueId);
            // A null response, a null Result or an empty list all leave the returned list empty.
            if (response?.Result?.Count > 0)
            {
                subVenues.AddRange(response.Result);
            }
        }
        catch (Exception ex)
        {
			ex.ReportNonFatalException();
		}

        return subVenues;
    }

    public virtual async Task<Venue?> CreateVenueAsync(VenueRequest request)
    {
        try
        {
            var response = await LocationProvider.CreateVenueAsync(request);
            // Not awaited, so the venue is returned before the cache write finishes; a null Result
            // makes SaveLocationInCacheAsync return at once.
            SaveLocationInCacheAsync(response?.Result).SafeFireAndForget();

            return response?.Result;
        }
        catch
        {
            return null; // Do Nothing
        }
    }

    public virtual async Task<SubVenue?> CreateSubVenueAsync(Venue venue, SubVenueRequest request)
    {
        try
        {
            // Any exception here, including one from a null venue, is caught below and yields
            // null.
            var response = await LocationProvider.CreateSubVenue(venue.Id, request);
            if (response?.Result != null)
            {
                // Mutates the caller's venue object, so the new sub-venue is visible to the caller
                // and is part of the venue cached on the next line.
                venue.Subvenues ??= new List<SubVenue>();
                venue.Subvenues.Add(response.Result);
            }

            // Runs even when the provider returned no sub-venue, in which case the venue is
            // re-saved unchanged.
            SaveLocationInCacheAsync(venue).SafeFireAndForget();

            return response?.Result;
        }
        catch
        {
            return null; // Do Nothing
        }
    }
}
