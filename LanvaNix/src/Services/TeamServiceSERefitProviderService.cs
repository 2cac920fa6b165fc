/*
 * Wraps an injected ITeamServiceSERefitService and exposes its roster call, which runs inside the
 * base-class GetHttpRequestResultAsync helper.
 */
using Newtonsoft.Json;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services;

public class TeamServiceSERefitProviderService : BaseRefitProviderService
{
    protected ITeamServiceSERefitService api;

    public TeamServiceSERefitProviderService(ITeamServiceSERefitService api)
    {
        this.api = api;
    }

    // GET: teams/{teamId}/rostered_persons
    public virtual async Task<List<SeasonedRosteredMember>> GetTeamRosterPersonasAsync(string teamId)
    {
        return await GetHttpRequestResultAsync(async () =>
        {
            var response = await api.GetTeamRosterPersonasAsync(teamId);

            // A null response yields null, and otherwise only the Result list is returned.
            return response?.Result;
        });
    }
}
