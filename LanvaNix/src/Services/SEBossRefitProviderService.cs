/*
 * Wraps the sports endpoint of the API client, unwrapping the response's Result and passing the
 * call through the base class's error capture.
 */
using LanvaNix.Services.Models;

namespace LanvaNix.Services;

public class SEBossRefitProviderService : BaseRefitProviderService
{
    protected ISEBossRefitService api;
    
    public SEBossRefitProviderService(
        ISEBossRefitService api)
    {
        this.api = api;
    }

    public virtual async Task<List<SESport>?> GetSportsAsync()
    {
        // A null response gives a null Result through ?.; exceptions are caught by the base
        // ExecuteHttpRequestAsync rather than thrown.
        return await GetHttpRequestResultAsync(async () => (await api.GetSportsAsync())?.Result);
    }
}
