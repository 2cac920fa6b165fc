/*
 * Location client that forwards venue and sub-venue requests to the Refit interface through the
 * inherited GetHttpRequestResultAsync. It returns the full response envelope rather than
 * unwrapping its Result.
 */
namespace LanvaNix.Services;

public class SELocationRefitProviderServices : BaseRefitProviderService
{
    ISELocationRefitService api;

    public SELocationRefitProviderServices(ISELocationRefitService api)
    {
        this.api = api;
    }

    /// <summary>
    /// Requests 100 venues per page unless told otherwise; LocationService only ever passes orgId
    /// and page.
    /// </summary>
    public virtual async Task<BaseResponse<List<Venue>>?> GetVenuesAsync(int orgId, int page = 1, int perPage = 100)
    {
        return await GetHttpRequestResultAsync(
            async () => await api.GetVenuesAsync(orgId, page, perPage));
    }

    public virtual async Task<BaseResponse<List<SubVenue>>?> GetSubVenuesAsync(int venueId)
    {
        return await GetHttpRequestResultAsync(
            async () => await api.GetSubVenuesAsync(venueId));
    }

    public virtual async Task<BaseResponse<Venue>?> CreateVenueAsync(VenueRequest request)
    {
        return await GetHttpRequestResultAsync(
            async () => await api.CreateVenueAsync(request));
    }

    public virtual async Task<BaseResponse<SubVenue>?> CreateSubVenue(int venueId, SubVenueRequest request)
    {
        return await GetHttpRequestResultAsync(
            async () => await api.CreateSubVenueAsync(venueId, request));
    }
}
