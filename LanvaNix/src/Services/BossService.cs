/*
 * Returns the sport list. It serves the list from an in-memory blob cache when present, otherwise
 * fetches it from the backend provider, and caches non-empty results for one hour.
 */
using System.Reactive.Linq;
using Akavache;
using LanvaNix.Services.Authentication;
using LanvaNix.Services.Model;
using LanvaNix.Services.Models;

namespace LanvaNix.Services;

public class BossService
{
    public const string CacheSESportsKey = nameof(CacheSESportsKey);
    
    protected AuthenticationService authenticationService;
    protected SEBossRefitProviderService bossRefitProvider;
    protected IBlobCache memoryCache;
    protected Dictionary<string, TSTeam> TeamCache { get; set; }
    
    public BossService(
        SEBossRefitProviderService bossRefitProvider, IBlobCache memoryCache,
        AuthenticationService authenticationService)
    {
        this.bossRefitProvider = bossRefitProvider;
        this.memoryCache = memoryCache;
        this.authenticationService = authenticationService;
        TeamCache = new Dictionary<string, TSTeam>();
    }

    public virtual async Task<List<SESport>?> GetSportsAsync(bool forceUpdate = false)
    {
        var sports = default(List<SESport>);

        try
        {
            // Akavache's GetObject throws when the key is missing or expired, so a cache miss
            // lands in the catch and leaves sports null.
            sports = await memoryCache.GetObject<List<SESport>>(CacheSESportsKey);
        }
        catch { } // in case there is an error, simple retrieve from backend

        // forceUpdate bypasses a cache hit. A null or empty backend result is returned but not
        // cached, so the next call fetches again.
        if (sports is null || forceUpdate)
        {
            sports = await bossRefitProvider.GetSportsAsync();
            if (sports?.Count > 0)
            {
                // After one hour the entry expires and the next call falls through to the backend.
                await memoryCache.InsertObject(CacheSESportsKey, sports, TimeSpan.FromHours(1));
            }
        }
        
        return sports;
    }
}
